/// <summary>
/// The game databases. DbInstance opens one file per value: the player DB is local and writable,
/// the others come from asset bundles.
/// </summary>
public enum SAOC_DB
{
	gamemaster,
	playerdb,
}
