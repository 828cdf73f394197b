/// <summary>
/// Holder of one plain (non-component) object of type T. Create makes a new one; Instance makes it
/// on first use.
/// </summary>
public class NonMonoSingleton<T> where T : class, new()
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				Create();
			}
			return instance;
		}
	}

	public static void Create()
	{
		instance = new T();
	}
}
