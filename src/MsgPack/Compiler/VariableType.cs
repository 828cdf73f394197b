/*
 * Two variable kinds: Local is 0, the default, and Arg is 1.
 */
namespace MsgPack.Compiler
{
	public enum VariableType
	{
		Local, Arg
	}
}
