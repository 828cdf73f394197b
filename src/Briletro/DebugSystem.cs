/*
 * Calls to these empty debug hooks are removed from builds where the DEBUG symbol is undefined.
 */
using UnityEngine;
using System.Diagnostics;

namespace Briletro
{
	public static class DebugSystem
	{
		[Conditional("DEBUG")]
		public static void Initialize()
		{
		}

		[Conditional("DEBUG")]
		public static void Terminate()
		{
		}

		[Conditional("DEBUG")]
		public static void Update()
		{
		}
	}
}
