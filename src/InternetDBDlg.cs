/*
 * A fixed-size Windows Forms dialog that builds its controls in code and saves the native burner,
 * device index and tag provider pointers. It allocates a native DatabaseEntries holder for matches
 * and starts the database query before the constructor returns. If anything in construction
 * throws, the form disposes itself, native holder included. Calling Dispose(true) frees the native
 * dialog result and match list, then disposes the base form. Finalization disposes only the base
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelnoVex;

namespace BelnoVex
{
	internal partial class InternetDBDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// Saved from the constructor but never freed here, so the caller keeps ownership of the
        /// burner.
        /// </summary>
        private unsafe NewSDK.FoxBurner* m_pFoxBurner;
        private int m_nDeviceIndex;
        /// <summary>
        /// Like the burner pointer, this is kept for the query and is not released by this form.
        /// </summary>
        private unsafe ITagProvider* m_pTagProvider;
        /// <summary>
        /// Starts null. When non-null it is owned by the form and freed in
        /// DisposeUnmanagedResources.
        /// </summary>
        private unsafe InternetDBGUI.DialogResult* m_pDialogResult;
        private System.Windows.Forms.Label m_lblLabel1;
        private System.Windows.Forms.Label m_lblStatus;
        private System.Windows.Forms.ListView m_tblMatches;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private bool m_bMatchesCame;
        /// <summary>
        /// Native match list owned by the form. It is null if the native allocation returned null.
        /// </summary>
        private unsafe DatabaseEntries* m_vMatches;

        unsafe public InternetDBDlg(NewSDK.FoxBurner* rFoxBurner, int nDeviceIndex, ITagProvider* rProvider)
        {
            // save call's params //

            m_pFoxBurner = rFoxBurner;
            m_nDeviceIndex = nDeviceIndex;
            m_pTagProvider = rProvider;

            // initialize results //

            m_pDialogResult = null;

            // prepare internet db results //

            m_vMatches = null;

            // Allocated through the SDK's native operator. DisposeUnmanagedResources releases it
            // with delete_operator and the same size.
            DatabaseEntries* pEntries = (DatabaseEntries*)BelnoVex.NewSDK.new_operator((uint)sizeof(BelnoVex.DatabaseEntries));
			// A null allocation is kept as null, so disposal later skips it instead of touching
			// invalid memory.
			if (pEntries != null)
			{
                *pEntries = new DatabaseEntries(false);
			}
			m_vMatches = pEntries;

			// Becomes true only after MakeQuery returns, so an exception from layout or the query
			// leaves it false and triggers self-disposal.
			bool bConstructed = false;
			try
			{
				// initialize the GUI //

				m_lblLabel1 = new System.Windows.Forms.Label();
				m_lblStatus = new System.Windows.Forms.Label();
				m_tblMatches = new System.Windows.Forms.ListView();
				m_btnOk = new System.Windows.Forms.Button();
				m_btnCancel = new System.Windows.Forms.Button();

				// Layout is suspended while the controls are configured and resumed once all of
				// them are added to the form.
				this.SuspendLayout();

				// 
				// lblText1
				// 
				m_lblLabel1.AutoSize = true;
				m_lblLabel1.Location = new System.Drawing.Point(5, 5);
				m_lblLabel1.Name = "lblText1";
				m_lblLabel1.Size = new System.Drawing.Size(44, 14);
				m_lblLabel1.TabIndex = 1;
				m_lblLabel1.Text = "Status:";
				// 
				// lblStatus
				// 
				m_lblStatus.AutoSize = true;
				m_lblStatus.Location = new System.Drawing.Point(50, 5);
				m_lblStatus.Name = "lblStatus";
				m_lblStatus.Size = new System.Drawing.Size(345, 14);
				m_lblStatus.TabIndex = 2;
				m_lblStatus.Text = "Initializing...";
				// 
				// m_tblMatches
				// 
				m_tblMatches.FullRowSelect = true;
				m_tblMatches.Location = new System.Drawing.Point(5, 25);
				m_tblMatches.MultiSelect = false;
				m_tblMatches.Name = "m_tblMatches";
				m_tblMatches.Size = new System.Drawing.Size(455, 225);
				m_tblMatches.TabIndex = 3;
				m_tblMatches.View = System.Windows.Forms.View.Details;
				// The four columns are 100 pixels wide each, inside a 455-pixel list, so some
				// width stays free.
				m_tblMatches.Columns.Add("Category", 100, HorizontalAlignment.Left);
				m_tblMatches.Columns.Add("Artist", 100, HorizontalAlignment.Left);
				m_tblMatches.Columns.Add("Title", 100, HorizontalAlignment.Left);
				m_tblMatches.Columns.Add("Disc ID", 100, HorizontalAlignment.Left);
				// 
				// m_btnOk
				// 
				m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
				m_btnOk.Location = new System.Drawing.Point(325, 255);
				m_btnOk.Name = "m_btnOk";
				m_btnOk.Size = new System.Drawing.Size(60, 28);
				m_btnOk.TabIndex = 4;
				m_btnOk.Text = "OK";
				m_btnOk.Click += new System.EventHandler(this.okButtonClick);
				// 
				// m_btnCancel
				// 
				m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				m_btnCancel.Location = new System.Drawing.Point(395, 255);
				m_btnCancel.Name = "m_btnCancel";
				m_btnCancel.Size = new System.Drawing.Size(60, 28);
				m_btnCancel.TabIndex = 5;
				m_btnCancel.Text = "Cancel";
				m_btnCancel.Click += new System.EventHandler(this.cancelButtonClick);
				// 
				// DataSampleForm
				// 
				this.ClientSize = new System.Drawing.Size(464+1, 288);
				this.Controls.Add(m_lblLabel1);
				this.Controls.Add(m_lblStatus);
				this.Controls.Add(m_tblMatches);
				this.Controls.Add(m_btnOk);
				this.Controls.Add(m_btnCancel);
				// A fixed border without minimize or maximize keeps the hand-placed layout from
				// being resized.
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "DataSampleForm";
				this.StartPosition = FormStartPosition.CenterScreen;
				this.Text = "Tags from network";
				this.ResumeLayout(false);
				this.PerformLayout();

				// call the database... //

				MakeQuery();
				// Reached only when every step above succeeded, which stops the finally block from
				// disposing the form.
				bConstructed = true;
			}
			finally
			{
				// On failure the form disposes itself, native matches included, because the caller
				// never gets a reference to call Dispose on.
				if (!bConstructed)
					this.Dispose(true);
			}
		}

		private unsafe void DisposeUnmanagedResources()
		{
            // Each native object runs its own Dispose first, and only then is its memory returned
            // with the same size it was allocated with.
            if (m_pDialogResult != null)
            {
                m_pDialogResult->Dispose();
                BelnoVex.NewSDK.delete_operator(m_pDialogResult, (uint)sizeof(BelnoVex.InternetDBGUI.DialogResult));
            }
            if (m_vMatches != null)
            {
                m_vMatches->Dispose();
                BelnoVex.NewSDK.delete_operator(m_vMatches, (uint)sizeof(BelnoVex.DatabaseEntries));
            }
        }


		/// <summary>
		/// With bDisposing true, native memory is freed first, and base disposal still runs from
		/// finally even if that freeing throws.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					this.DisposeUnmanagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path the native matches and dialog result are left alone, and
				// only the form itself is disposed.
				base.Dispose(false);
			}
		}
	}
}
