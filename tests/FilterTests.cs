/*
 * Checks that each filter passes ordinary messages, handles message 2035 by showing its dialog,
 * and survives a second Dispose.
 */
using System.Windows.Forms;
using APMPGUI;
using Xunit;

public class FilterTests
{
	[Fact]
	public unsafe void FiltersRestoreDialogsAndHoldOwners()
	{
		Message other = new Message();
		Message restore = new Message { Msg = 2035 };
		TLSOwner* pLSOwner = NativeMethods.CreateLSOwner();
		GUIDlgSafe safe = new GUIDlgSafe();
		LSMessageFilter filter = new LSMessageFilter(pLSOwner, safe);
		Assert.False(filter.PreFilterMessage(ref other));
		Assert.True(filter.PreFilterMessage(ref restore));
		Assert.True(safe.Visible);
		// One reference comes from CreateLSOwner and one is taken by the filter.
		Assert.Equal(2, *(int*)pLSOwner);
		filter.Dispose();
		filter.Dispose();
		// The second Dispose must not release again, which leaves only the creator's reference.
		Assert.Equal(1, *(int*)pLSOwner);

		APMPD.GUIDlgCryptAby crypt = new APMPD.GUIDlgCryptAby();
		APMGUI.LSMessageFilter cryptFilter = new APMGUI.LSMessageFilter(crypt);
		Assert.True(cryptFilter.PreFilterMessage(ref restore));
		Assert.True(crypt.Visible);
		cryptFilter.Dispose();
		cryptFilter.Dispose();
	}
}
