/*
 * Runs a one-window update in three steps, driven by _UpdateMode and the Go button. The first
 * click shows the progress controls and at once starts the copy step. That step extracts the
 * encrypted archive into the program folder on a background worker and records the new version in
 * the registry. Progress goes through updateStatus, which marshals to the UI thread, and failures
 * set _InError, which the completion handler and the last click read. The last click starts the
 * client unless an error occurred, and every close tries to delete the archive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRINO.Updater
{
	public partial class frmMain : Form
	{
		string _ProductTitle = "Live-Ticker";
		private UpdateMode _UpdateMode = UpdateMode.Initial;
		private bool _InError = false;
		#region From Control
		public frmMain()
		{
			_ProductTitle = Program.Title;
			InitializeComponent();
		}
		private void setOverviewText(string Text)
		{
			if (lblOverview.InvokeRequired)
			{
				Action<string> setText = new Action<string>(setOverviewText);

				this.lblOverview.Invoke(setText, new object[] { Text });
			}
			else
			{
				this.lblOverview.Text = Text;
			}
		}

		/// <summary>
		/// Draws two lines over the banner at y 12 and 32; the font is created and disposed on each
		/// paint.
		/// </summary>
		private void picHeader_Paint( object sender, PaintEventArgs e )
		{
			System.Drawing.Graphics graphicsObj;
			graphicsObj = e.Graphics;
			using (Font font = new Font( "Microsoft Sans Serif", 12, FontStyle.Bold ))
			{
				graphicsObj.DrawString( "Willkommen beim Setup-Assistenten von", font, Brushes.Black, 8, 12 );
				graphicsObj.DrawString( _ProductTitle, font, Brushes.Black, 8, 32 );
			}
		}

		private void frmMain_Load( object sender, EventArgs e )
		{
			lblOverview.Text = string.Format( ResManager.GetText( "txt0386" ), Program.Title );
		}

		#endregion

		/// <summary>
		/// Initial re-enters this handler with null arguments, so the Copy case runs on the same
		/// click. Copy relabels Go at once, because update returns without waiting for the worker.
		/// </summary>
		private void btnGo_Click( object sender, EventArgs e )
		{
			switch (_UpdateMode)
			{
				case UpdateMode.Initial:
					lblSubStatus.Visible = true;
					progBar.Visible = true;
					_UpdateMode = UpdateMode.Copy;
					btnGo_Click( null, null );
					break;
				case UpdateMode.Copy:
					btnGo.Enabled = false;
					this.update();
					btnGo.Text = ResManager.GetText( "txt0374" );
					break;
				case UpdateMode.Done:
					if (!this._InError)
					{
						new System.Diagnostics.Process()
						{
							StartInfo = new System.Diagnostics.ProcessStartInfo( System.AppDomain.CurrentDomain.BaseDirectory + "LT.Client.exe" )
						}.Start();
					}
					this.Close();

					break;
			}
		}

		#region Update-Proceduere

		private void update()
		{
			System.ComponentModel.BackgroundWorker w = new System.ComponentModel.BackgroundWorker();
			w.DoWork += new System.ComponentModel.DoWorkEventHandler( doUpdate );
			w.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( doUpdate_RunWorkerCompleted );
			w.RunWorkerAsync();
		}

		private void doUpdate( object sender, System.ComponentModel.DoWorkEventArgs e )
		{
			if (System.IO.File.Exists( Program.UpdateArchive ))
			{
				try
				{
					Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile( Program.UpdateArchive );
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
					zip.Password = Program.ConvertSecureStringToString( Program.ZipPWD );

					// The bar spans the entry count plus two. For three entries the maximum is 5,
					// this call shows 1, the loop shows 2, 3 and 4, and updateStatus(10, 10) then
					// fills the bar. Error calls pass 1 and 0 to empty it.
					this.updateStatus( zip.Entries.Count + 2, 1, "Dateien werden kopiert..." );
					int intCounter = 2;
					try
					{
						foreach (Ionic.Zip.ZipEntry ze in zip.Entries)
						{
							// A rejected entry stops the loop before it is written. Entries
							// already extracted stay in place, and the registry value is not set.
							if (!isInsideFolder( System.AppDomain.CurrentDomain.BaseDirectory, ze.FileName ))
							{
								throw new System.IO.IOException( "Ungültiger Pfad im Update-Paket: " + ze.FileName );
							}
							ze.ExtractWithPassword( System.AppDomain.CurrentDomain.BaseDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, Program.ConvertSecureStringToString( Program.ZipPWD ) );
							this.updateStatus( -1, intCounter, "Installiere " + ze.FileName + "..." );

							intCounter = intCounter + 1;
						}

						//Registry eintragen
						using (Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( "SOFTWARE\\ZENMERIO", true ))
						{
							// If the key does not exist, OpenSubKey returns null and SetValue
							// throws, as it also does without write access. Both cases end in the
							// catch below and mark the update failed.
							key2.SetValue( CYRINO.Updater.Properties.Settings.Default.ProductTitle + " Version", Program.NewVersionString );
						}
						this.updateStatus( 10, 10, "" );
					}
					catch (Exception ex)
					{
						this._InError = true;
						this.updateStatus( 1, 0, "Fehler " + ex.Message + "..." );
					}
					finally
					{
						zip.Dispose();
						zip = null;
					}
					e.Result = 0;
				}
				catch (Exception ex)
				{
					this._InError = true;
					this.updateStatus( 1, 0, "Fehler " + ex.Message + "..." );
				}
			}
			else
			{
				this._InError = true;
				this.updateStatus( 1, 0, "Update-Packet " + Program.UpdateArchive + " konnte nicht gefunden werden.." );
			}
		}

		/// <summary>
		/// Resolves the entry against the base folder and checks that the result still lies under
		/// it. With base C:\App, "bin\a.dll" gives C:\App\bin\a.dll and passes, while "..\x.dll"
		/// gives C:\x.dll and fails. The appended separator keeps C:\AppOld from matching C:\App.
		/// </summary>
		private static bool isInsideFolder( string BaseFolder, string EntryName )
		{
			string strBase = System.IO.Path.GetFullPath( BaseFolder );
			if (!strBase.EndsWith( System.IO.Path.DirectorySeparatorChar.ToString() ))
			{
				strBase += System.IO.Path.DirectorySeparatorChar;
			}
			string strTarget = System.IO.Path.GetFullPath( System.IO.Path.Combine( strBase, EntryName ) );
			return strTarget.StartsWith( strBase, StringComparison.OrdinalIgnoreCase );
		}

		/// <summary>
		/// After an error Go stays disabled, so only Cancel or the window's close button ends the
		/// form.
		/// </summary>
		private void doUpdate_RunWorkerCompleted( object sender, System.ComponentModel.RunWorkerCompletedEventArgs e )
		{
			_UpdateMode = UpdateMode.Done;
			if (this._InError)
			{
				this.lblOverview.Text = "Beim Update ist ein Fehler aufgetreten. Bitte versuchen sie den Update erneut.";
			}
			else
			{
				this.btnGo.Enabled = true;
				this.btnGo.Focus();
				this.lblOverview.Text = "Der Update für " + this._ProductTitle + " wurde erfolgreich ausgeführt. Nach dem Schliessen wird " + this._ProductTitle + " automatisch ausgeführt";
			}
		}

		//ReportProgress
		private void updateStatus( int Max, int Value, string Text )
		{
			if (this.InvokeRequired)
			{
				Action<int, int, string> setText = new Action<int, int, string>( updateStatus );
				this.Invoke( setText, new object[] { Max, Value, Text } );
			}
			else
			{
				// A zero or negative Max keeps the current maximum. Value must lie between Minimum
				// and Maximum, and every caller here keeps that.
				if (Max > 0)
				{
					this.progBar.Maximum = Max;
				}
				this.progBar.Minimum = 0;

				this.progBar.Value = Value;
				this.lblSubStatus.Text = Text;
			}
		}

		#endregion

		private void btnCancel_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		/// <summary>
		/// Runs on every close, including cancel and after an error. File.Delete does not throw for
		/// a missing file, so a message appears only for other failures, such as a locked file.
		/// </summary>
		private void frmMain_FormClosing( object sender, FormClosingEventArgs e )
		{
			try
			{
				System.IO.File.Delete( Program.UpdateArchive );
			}
			catch (Exception ex)
			{
				MessageBox.Show( ex.Message );
			}
		}
	}
}
