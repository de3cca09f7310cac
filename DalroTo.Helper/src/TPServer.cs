/*
 * Declares an empty public class with no members or state.
 */
using System.Security.Principal;
using Microsoft.Win32;

namespace DalroTo.Helper
{
	public class TPServer
	{

    };
}
