/*
 * Declares the TRightPos enumeration, whose seven members take implicit values zero through six in
 * order.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace TELRANIX
{
#region _Enumerations

	public enum TRightPos
	{
		VIEW_POS,
		APPEND_POS,
		MODIFY_POS,
		DELETE_POS,
		SEARCH_POS,
		FILTER_POS,
		PRINT_POS
	};
#endregion;
}
