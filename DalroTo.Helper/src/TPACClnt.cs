/*
 * Declares an empty public class with no members or state.
 */
using System.Net.Sockets;

namespace DalroTo.Helper
{
	public class TPACClnt
	{
    }
}
