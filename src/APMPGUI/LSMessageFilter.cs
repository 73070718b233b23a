/*
 * Filters Windows Forms messages: message 2035 makes the owning dialog show itself normally and is
 * consumed, while a counted reference on the native owner is held until disposal.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI
{
    public unsafe class LSMessageFilter : IMessageFilter, IDisposable 
    {
        private GUIDlgSafe FOwner;
        private TLSOwner* m_pLSOwner;
        
        /// <summary>
        /// A non-null owner gets an added reference, which ReleaseOwner gives back.
        /// </summary>
        public LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
	    {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null)
            {
                NativeMethods.lsOwnerAddRef(m_pLSOwner);
            }
             
            FOwner = aOwner;
	    }

        private void ReleaseOwner()
        {
            if (m_pLSOwner != null)
            {
                NativeMethods.lsOwnerRelease(m_pLSOwner);
            }

            // Clearing the pointer makes repeat releases do nothing.
            m_pLSOwner = null;
        }        
        
        public virtual  bool PreFilterMessage(ref Message m)
        {
            bool result = false;

            // Returning true stops dispatch, while other messages pass on.
            if (m.Msg == 2035)
            {
                result = true;
                FOwner.DoShowNormal();
            }
            
            return result;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only explicit disposal releases the reference.
            if (disposing) 
            {
                ReleaseOwner();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
