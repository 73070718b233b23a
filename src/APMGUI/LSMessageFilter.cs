/*
 * Makes the owning dialog show itself normally when one particular window message arrives, and
 * owns two native objects that it creates in the constructor and destroys on Dispose.
 */
using System;
using System.Windows.Forms;

using APMPGUI;
using APMPD;

namespace APMGUI
{
	public partial class LSMessageFilter	: IMessageFilter	, IDisposable
	{
		private GUIDlgCryptAby FOwner;
		private unsafe TLSStringList* m_pDropStringList;
		private unsafe TLSOwner* m_pLSOwner;

		public unsafe LSMessageFilter(GUIDlgCryptAby aOwner)
		{
			m_pLSOwner = NativeMethods.CreateLSOwner();
			m_pDropStringList = NativeMethods.CreateLSStringList();
			FOwner = aOwner;
		}

		/// <summary>
		/// Returning true for message 2035 stops it from being dispatched further after
		/// DoShowNormal runs; every other message passes through.
		/// </summary>
		public virtual bool PreFilterMessage(ref Message m)
		{
			bool result = m.Msg == 2035;

			if (result)
				FOwner.DoShowNormal();

			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Clear();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);			
		}
		
		/// <summary>
		/// Each pointer is nulled after it is destroyed, so a repeated Dispose skips the native
		/// destroy calls.
		/// </summary>
		private unsafe void Clear()
		{
			if(m_pDropStringList != null) 
				NativeMethods.DestroyLSStringList(m_pDropStringList);			
			
			m_pDropStringList = null;

			if(m_pLSOwner != null)
				NativeMethods.DestroyLSOwner(m_pLSOwner);

			m_pLSOwner = null;

		}

		
	}
}
