/*
 * Shows a searchable, sortable list of warranty documents from the dok table in an MDI window,
 * with buttons, function keys and a context menu to add, edit, delete, preview and print them.
 * NoweDane loads the rows into ds_dane and binds them to Grid, then Szukaj filters the view by the
 * search text and starts timer1. Every 10 seconds timer1 compares the newest change time in dok
 * with aktualnyCzas and reloads when the data is newer. The window position, column widths and
 * collapsed state of the button panel are read on load and saved on close under keys built from
 * nazwaFormy.
 */
using ZaldeVel.Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using ZaldeVel.Properties;
using MimeKit;

namespace ZaldeVel.Sprzedaz
{
	internal class fListaDokumentowGwarancje : Form
	{
		/// <summary>
		/// Prefix for the stored settings keys, such as "gw_columns" for column widths and
		/// "minmaxgw" for the collapsed button panel.
		/// </summary>
		private static string nazwaFormy = "gw";
		private IContainer components;

		internal Button btDrukuj;

		internal Button btEdycja;

		internal Button btDodaj;

		internal Button btUsun;

		internal ToolStripMenuItem MenuItem7;

		/// <summary>
		/// One-shot idle timer: each keypress restarts it, and after 10 seconds without typing
		/// czas_Tick may clear the search.
		/// </summary>
		internal Timer czas;

		internal Label Label1;

		internal TextBox lbSzukaj;

		internal ToolStripMenuItem MenuItem1;

		internal ContextMenuStrip ContextMenu1;

		internal ToolTip ToolTip1;
		private SplitContainer spliter;
		private Panel panelPrzyciski;
		private Button btMinMax;
		private DataGridView Grid;
		private Button btReload;
		/// <summary>
		/// Polling timer for the change check in timer1_Tick; Szukaj, grid clicks and scrolling
		/// restart it.
		/// </summary>
		private Timer timer1;
		/// <summary>
		/// True while lbSzukaj has focus, so that form-level KeyPress does not add the same keys to
		/// the search a second time.
		/// </summary>
		private bool Sz;

		/// <summary>
		/// Search text built from keys typed while the grid or another control has focus.
		/// </summary>
		private string mSzukana = "";

		private string mSzukana2 = "";

		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colNazwa;
		private DataGridViewTextBoxColumn colData;
		private DataGridViewTextBoxColumn colKontrahent;
		private DataGridViewTextBoxColumn colNip;

		/// <summary>
		/// Unfiltered result of the last load; the grid shows its DefaultView with the search
		/// filter applied.
		/// </summary>
		private DataTable ds_dane;

		/// <summary>
		/// Time taken just before the last load; timer1_Tick compares the newest change in dok with
		/// it.
		/// </summary>
		private DateTime aktualnyCzas;
		/// <summary>
		/// Id of the last row the user clicked or moved to, used by Grid_Sorted to select that row
		/// again after sorting.
		/// </summary>
		private int zaznaczonyIdPrzedSortowaniem;
		/// <summary>
		/// InitializeComponent must run first, because NoweDane and StylTabeli use Grid and its
		/// named columns. KeyPreview lets the form's KeyDown and KeyPress handlers see the function
		/// keys and typed letters while the grid has focus.
		/// </summary>
		internal fListaDokumentowGwarancje()
		{
			InitializeComponent();
			NoweDane();
			StylTabeli();
			KeyPreview = true;
		}

		/// <summary>
		/// Czyszcenie wszystkich używanych zasobów.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przypadku przeciwnym.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout: buttons in spliter.Panel1, and the search box, reload button
		/// and grid in Panel2; both timers use a 10000 ms interval.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaDokumentowGwarancje));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.btDrukuj = new System.Windows.Forms.Button();
			this.btEdycja = new System.Windows.Forms.Button();
			this.btDodaj = new System.Windows.Forms.Button();
			this.btUsun = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btMinMax = new System.Windows.Forms.Button();
			this.btReload = new System.Windows.Forms.Button();
			this.ContextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.czas = new System.Windows.Forms.Timer(this.components);
			this.Label1 = new System.Windows.Forms.Label();
			this.lbSzukaj = new System.Windows.Forms.TextBox();
			this.spliter = new System.Windows.Forms.SplitContainer();
			this.panelPrzyciski = new System.Windows.Forms.Panel();
			this.Grid = new System.Windows.Forms.DataGridView();
			this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.ContextMenu1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
			this.spliter.Panel1.SuspendLayout();
			this.spliter.Panel2.SuspendLayout();
			this.spliter.SuspendLayout();
			this.panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// btDrukuj
			// 
			this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btDrukuj.Image")));
			this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDrukuj.Location = new System.Drawing.Point(3, 156);
			this.btDrukuj.Name = "btDrukuj";
			this.btDrukuj.Size = new System.Drawing.Size(120, 45);
			this.btDrukuj.TabIndex = 15;
			this.btDrukuj.Text = "Wydruki (F12)";
			this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btDrukuj, "Wyduki ");
			this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
			this.btDrukuj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseDown);
			this.btDrukuj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseUp);
			// 
			// btEdycja
			// 
			this.btEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
			this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEdycja.Location = new System.Drawing.Point(3, 54);
			this.btEdycja.Name = "btEdycja";
			this.btEdycja.Size = new System.Drawing.Size(120, 45);
			this.btEdycja.TabIndex = 14;
			this.btEdycja.Text = "Edytuj (F4)";
			this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj dokument");
			this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
			this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseDown);
			this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseUp);
			// 
			// btDodaj
			// 
			this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
			this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDodaj.Location = new System.Drawing.Point(3, 3);
			this.btDodaj.Name = "btDodaj";
			this.btDodaj.Size = new System.Drawing.Size(120, 45);
			this.btDodaj.TabIndex = 12;
			this.btDodaj.Text = "Dodaj (F2)";
			this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy dokument");
			this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
			this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
			this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
			// 
			// btUsun
			// 
			this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
			this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btUsun.Location = new System.Drawing.Point(3, 105);
			this.btUsun.Name = "btUsun";
			this.btUsun.Size = new System.Drawing.Size(120, 45);
			this.btUsun.TabIndex = 13;
			this.btUsun.Text = "Usuń (F8)";
			this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany dokument");
			this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
			this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
			this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
			// 
			// btMinMax
			// 
			this.btMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
			this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btMinMax.Location = new System.Drawing.Point(96, 435);
			this.btMinMax.Name = "btMinMax";
			this.btMinMax.Size = new System.Drawing.Size(27, 23);
			this.btMinMax.TabIndex = 22;
			this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
			this.btMinMax.UseVisualStyleBackColor = true;
			this.btMinMax.Click += new System.EventHandler(this.btMinMax_Click);
			this.btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseDown);
			this.btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseUp);
			// 
			// btReload
			// 
			this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
			this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btReload.Location = new System.Drawing.Point(274, 11);
			this.btReload.Name = "btReload";
			this.btReload.Size = new System.Drawing.Size(22, 23);
			this.btReload.TabIndex = 34;
			this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
			this.btReload.UseVisualStyleBackColor = true;
			this.btReload.Click += new System.EventHandler(this.btReload_Click);
			// 
			// ContextMenu1
			// 
			this.ContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem1,
            this.MenuItem7});
			this.ContextMenu1.Name = "ContextMenu1";
			this.ContextMenu1.Size = new System.Drawing.Size(177, 48);
			// 
			// MenuItem1
			// 
			this.MenuItem1.Name = "MenuItem1";
			this.MenuItem1.Size = new System.Drawing.Size(176, 22);
			this.MenuItem1.Text = "Podgląd dokument";
			this.MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
			// 
			// MenuItem7
			// 
			this.MenuItem7.Name = "MenuItem7";
			this.MenuItem7.Size = new System.Drawing.Size(176, 22);
			this.MenuItem7.Text = "Drukuj dokument ";
			this.MenuItem7.Click += new System.EventHandler(this.MenuItem7_Click);
			// 
			// czas
			// 
			this.czas.Interval = 10000;
			this.czas.Tick += new System.EventHandler(this.czas_Tick);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(5, 15);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(44, 16);
			this.Label1.TabIndex = 22;
			this.Label1.Text = "Szukaj";
			// 
			// lbSzukaj
			// 
			this.lbSzukaj.Location = new System.Drawing.Point(55, 12);
			this.lbSzukaj.Name = "lbSzukaj";
			this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
			this.lbSzukaj.TabIndex = 21;
			this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
			this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
			this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
			this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
			// 
			// spliter
			// 
			this.spliter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.spliter.IsSplitterFixed = true;
			this.spliter.Location = new System.Drawing.Point(0, 0);
			this.spliter.Name = "spliter";
			// 
			// spliter.Panel1
			// 
			this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
			// 
			// spliter.Panel2
			// 
			this.spliter.Panel2.Controls.Add(this.btReload);
			this.spliter.Panel2.Controls.Add(this.Grid);
			this.spliter.Panel2.Controls.Add(this.lbSzukaj);
			this.spliter.Panel2.Controls.Add(this.Label1);
			this.spliter.Size = new System.Drawing.Size(684, 461);
			this.spliter.SplitterDistance = 126;
			this.spliter.SplitterWidth = 1;
			this.spliter.TabIndex = 25;
			// 
			// panelPrzyciski
			// 
			this.panelPrzyciski.Controls.Add(this.btDrukuj);
			this.panelPrzyciski.Controls.Add(this.btMinMax);
			this.panelPrzyciski.Controls.Add(this.btUsun);
			this.panelPrzyciski.Controls.Add(this.btEdycja);
			this.panelPrzyciski.Controls.Add(this.btDodaj);
			this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
			this.panelPrzyciski.Name = "panelPrzyciski";
			this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
			this.panelPrzyciski.TabIndex = 23;
			// 
			// Grid
			// 
			this.Grid.AllowUserToAddRows = false;
			this.Grid.AllowUserToDeleteRows = false;
			this.Grid.AllowUserToResizeRows = false;
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colData,
            this.colKontrahent,
            this.colNip});
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.Location = new System.Drawing.Point(8, 38);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.Size = new System.Drawing.Size(537, 411);
			this.Grid.TabIndex = 28;
			this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
			this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
			this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
			this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
			this.Grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseClick);
			this.Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
			// 
			// colId
			// 
			this.colId.DataPropertyName = "id";
			this.colId.HeaderText = "id";
			this.colId.MinimumWidth = 2;
			this.colId.Name = "colId";
			this.colId.ReadOnly = true;
			this.colId.Visible = false;
			this.colId.Width = 2;
			// 
			// colNazwa
			// 
			this.colNazwa.DataPropertyName = "nazwa";
			this.colNazwa.HeaderText = "Numer";
			this.colNazwa.Name = "colNazwa";
			this.colNazwa.ReadOnly = true;
			// 
			// colData
			// 
			this.colData.DataPropertyName = "data";
			this.colData.HeaderText = "Data wyst.";
			this.colData.Name = "colData";
			this.colData.ReadOnly = true;
			// 
			// colKontrahent
			// 
			this.colKontrahent.DataPropertyName = "kontrahent";
			this.colKontrahent.HeaderText = "Kontrahent";
			this.colKontrahent.Name = "colKontrahent";
			this.colKontrahent.ReadOnly = true;
			this.colKontrahent.Width = 250;
			// 
			// colNip
			// 
			this.colNip.DataPropertyName = "nip";
			this.colNip.HeaderText = "NIP";
			this.colNip.Name = "colNip";
			this.colNip.ReadOnly = true;
			// 
			// timer1
			// 
			this.timer1.Interval = 10000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// fListaDokumentowGwarancje
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(684, 461);
			this.Controls.Add(this.spliter);
			this.Icon = global::ZaldeVel.Properties.Resources.a2;
			this.Name = "fListaDokumentowGwarancje";
			this.Text = "Lista gwarancji";
			this.Activated += new System.EventHandler(this.fListaDokumentowGwarancje_Activated);
			this.Closed += (s, e) => this.fListaDokumentowGwarancje_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
			this.Load += new System.EventHandler(this.fListaDokumentowGwarancje_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaDokumentowGwarancje_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaDokumentowGwarancje_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaDokumentowGwarancje_KeyPress);
			this.ContextMenu1.ResumeLayout(false);
			this.spliter.Panel1.ResumeLayout(false);
			this.spliter.Panel2.ResumeLayout(false);
			this.spliter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
			this.spliter.ResumeLayout(false);
			this.panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Reloads every document of the types in cTypDokZapytanieSelect.Inne, newest first by wyst
		/// and then nr, and keeps the selected document selected when it is still in the filtered
		/// view.
		/// </summary>
		public void NoweDane()
		{
			//ustaw czas sprawdzania aktualności danych na aktualną datetime.
			aktualnyCzas = DateTime.Now;
			// The time is taken before the query, so a change saved while the query runs is newer
			// than aktualnyCzas and triggers one more reload at the next check.
			Cursor.Current = Cursors.WaitCursor;
			// The two queries differ only in how nip2 and nip are joined: CONCAT for MySQL and the
			// & string operator for the other database.
			if (mDanePodstawowe.MySql == 1)
			{
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,sprz as data,nazwak as kontrahent,concat(nip2,nip) as nip from dok where typ in (" + cTypDokZapytanieSelect.Inne + ") order by wyst desc, nr desc ", 0);
			}
			else
			{
				ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,sprz as data,nazwak as kontrahent,nip2 & nip as nip from dok where typ in (" + cTypDokZapytanieSelect.Inne + ") order by wyst desc, nr desc ", 0);
			}
			int zaznaczony = 0;
			// With no current row, CurrentRow is null and the exception is swallowed, leaving
			// zaznaczony at 0 so no row is selected again.
			try
			{
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					zaznaczony = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
			}
			catch { }
			Grid.DataSource = ds_dane;
			// The new DataTable has no filter, so the current search text has to be applied again
			// right after binding.
			Szukaj();

			#region Zaznaczony
			if (zaznaczony > 0 )
			{
				for (int wier = Grid.RowCount, i = 0; i < wier; i++)
				{
					if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == zaznaczony)
					{
						// Clears the selection the grid gives to its first row after binding, so
						// only the matching row stays selected.
						Grid.Rows[0].Selected = false;
						Grid.Rows[i].Selected = true;
						Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
						// Scrolls the selected row to the top of the visible area; when no row has
						// the id, the grid keeps its default selection.
						Grid.FirstDisplayedScrollingRowIndex = i;
						break;
					}
				}
			}
			#endregion 
			ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
			Cursor.Current = Cursors.Default;
		}

		private void btDrukuj_Click(object sender, EventArgs e)
		{
			// Opens the print menu just under the button and slightly to the left of it; F12 uses
			// the same offset.
			var xy = new Point(-20, 42);
			ContextMenu1.Show(sender as Control, xy);
		}

		private void btDodaj_Click(object sender, EventArgs e)
		{
			DodajC();
        }
		/// <summary>
		/// Opens an empty warranty editor for the document type whose code is "GW" and passes this
		/// list as Wywolanie.
		/// </summary>
		private void DodajC()
		{

			cTypDok td = new cTypDok("GW");
			var testTyp = td.id;
			var frm = new fDokumentGwarancja
			{
				Wywolanie = this,
				MdiParent = mDanePodstawowe._MDI,
				Typ = testTyp
			};
			frm.Show();
			frm.Focus();
			frm.Odpal();
        }

		private void btUsun_Click(object sender, EventArgs e)
		{
			UsunC();
		}
		/// <summary>
		/// Deletes the current document after a Yes in the confirmation dialog; the list is
		/// reloaded only when Usun returns true, so a failed delete leaves the grid as it was.
		/// </summary>
		private void UsunC()
		{
			// Does nothing on an empty grid or on a row whose id is 0.
			if (Grid.Rows.Count < 1) { return; }
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == System.Windows.Forms.DialogResult.Yes)
			{
				cDok dok = new cDok();
				dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
				if (dok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
				{
					NoweDane();
				}
			}

		}
		/// <summary>
		/// Public entry point that reloads the list, for code outside this form.
		/// </summary>
		public void Odswiez()
		{
			NoweDane();
		}
		private void btEdycja_Click(object sender, EventArgs e)
		{
			EdytujC();
		}
		/// <summary>
		/// Opens the warranty editor for the current row's id. Here Odpal runs before Focus, while
		/// DodajC and Grid_DoubleClick focus the editor first.
		/// </summary>
		private void EdytujC()
		{
			if (Grid.Rows.Count < 1) { return; }
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

			var frm = new fDokumentGwarancja
			{
				Wywolanie = this,
				MdiParent = mDanePodstawowe._MDI,
				ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)
			};
			frm.Show();
			frm.Odpal();
			frm.Focus();

		}
		private void MenuItem1_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1) { return; }
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			// The preview window opens only if Podglad returns true; otherwise it is never shown.
			wGwarancje podgladGwarancji = new wGwarancje(
				Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "gw");
			podgladGwarancji.MdiParent = mDanePodstawowe._MDI;
			if (podgladGwarancji.Podglad())
			{
				podgladGwarancji.Show();
			}

		}
		private void MenuItem7_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1) { return; }
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}

			wGwarancje drukujGwarancje = new wGwarancje(
				Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "gw");
			drukujGwarancje.MdiParent = mDanePodstawowe._MDI;
			drukujGwarancje.Drukuj();
			return;
		}

		/// <summary>
		/// Filters the bound view: NIP and contractor match the text anywhere, the number only as a
		/// prefix. For "AB" the filter is: nip like '%AB%' or nazwa like 'AB%' or kontrahent like
		/// '%AB%'. An empty box gives patterns that match every non-null value.
		/// </summary>
		private void Szukaj()
		{
			mSzukana2 = mSzukana;
            try
            {
                string szukana = EscapujFiltr(lbSzukaj.Text);
                // If RowFilter throws, the exception is swallowed and the view keeps its previous
                // filter.
                ds_dane.DefaultView.RowFilter = "nip like '%" + szukana + "%' or nazwa like '" + szukana + "%' or kontrahent like '%" + szukana + "%'";
            }
            catch { }

			// This restarts the check that compares aktualnyCzas with the newest change in dok, so
			// the list is reloaded only after the data has changed since the last load.
			timer1.Start();
		}

		/// <summary>
		/// Escapes text for a DataView RowFilter LIKE pattern: a quote is doubled so the literal
		/// stays closed, and *, %, [ and ] go inside brackets so they are matched literally. For
		/// example, 50%'s becomes 50[%]''s, and null becomes an empty string.
		/// </summary>
		private static string EscapujFiltr(string tekst)
		{
			var sb = new System.Text.StringBuilder();
			foreach (char znak in tekst ?? "")
			{
				if (znak == '\'')
				{
					sb.Append("''");
				}
				else if (znak == '*' || znak == '%' || znak == '[' || znak == ']')
				{
					sb.Append('[').Append(znak).Append(']');
				}
				else
				{
					sb.Append(znak);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Double-click opens the current document for editing, with the same guards as EdytujC.
		/// </summary>
		private void Grid_DoubleClick(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1) { return; }
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			cDok dok = new cDok();
			dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
			var frm = new fDokumentGwarancja
			{
				Wywolanie = this,
				MdiParent = mDanePodstawowe._MDI,
				ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)
			};
			frm.Show();
			frm.Focus();
			frm.Odpal();
		}

		/// <summary>
		/// Restores the saved window position, widens or heightens a window that was stored too
		/// small, and restores the collapsed or expanded button panel.
		/// </summary>
		private void fListaDokumentowGwarancje_Load(object sender, EventArgs e)
		{
			ObslugaFormy form = new ObslugaFormy(this,nazwaFormy);
			form.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
		}

        /// <summary>
        /// Enlarges only a window that is nearly collapsed. At scale factor 1.5, a width of 300 or
        /// less becomes 1050, and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Get the scale factor for zoom or screen resolution scaling
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Set the minimum width and height after scaling
            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = (int)(700 * scaleFactor);
            }

            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = (int)(500 * scaleFactor);
            }
        }

        /// <summary>
        /// Applies alternating row colours when that option is on, and column widths stored as
        /// name:width pairs joined by ';', for example colNazwa:120;colData:80, which is the format
        /// written on close.
        /// </summary>
        private void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli)
			{
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			}

			Grid.Columns[0].Visible = false;
			string szerokosci = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (szerokosci != "")
			{
				string[] kolumny = szerokosci.Split(';');
				foreach (string kol in kolumny)
				{
					string[] szer = kol.Split(':');
					try
					{
						// An entry with an unknown column name, a missing width or a non-numeric
						// width throws and is skipped, so the other widths still apply.
						Grid.Columns[szer[0]].Width = Convert.ToInt32(szer[1]);
					}
					catch { }
				}

			}

		}
		/// <summary>
		/// Fires 10 seconds after the last keypress. Unless the user chose to keep the search, it
		/// clears both the typed text and the filter. Disabling the timer makes it fire only once
		/// per typing pause.
		/// </summary>
		private void czas_Tick(object sender, EventArgs e)
		{
			if (!mDanePodstawowe.PamietajWyszukiwanie)
			{
				mSzukana = "";
				lbSzukaj.Text = "";
				Szukaj();
			}
			czas.Enabled = false;
		}

		private void MenuItem15_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1) { return; }
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}
			DodajC();
		}

		/// <summary>
		/// Function keys reach this handler through KeyPreview. F4 and F8 check the unfiltered
		/// table, and EdytujC and UsunC check the visible rows themselves.
		/// </summary>
		private void fListaDokumentowGwarancje_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F2:
					e.Handled = true;
					DodajC();
					break;
				case Keys.F4:
					e.Handled = true;
					if (ds_dane.Rows.Count < 1) { return; }
					EdytujC();
					break;
				case Keys.F8:
					e.Handled = true;
					if (ds_dane.Rows.Count < 1) { return; }
					UsunC();
					break;
				case Keys.F12:
					e.Handled = true;
					var xy = new Point(-20, 42);
					ContextMenu1.Show(btDrukuj, xy);
					break;
			}
		}

		/// <summary>
		/// Turns keys typed outside the search box into a search, so the user can start typing
		/// while the grid has focus.
		/// </summary>
		private void fListaDokumentowGwarancje_KeyPress(object sender, KeyPressEventArgs e)
		{
			// odpala timer sprawdzający, gdy użytkownik nie wpisuje po wpisaniu czegoś
			czas.Enabled = false;
			// Turning the timer off and on again starts its 10 second interval over.
			czas.Enabled = true;
			#region Szukaj
			if (!Sz)
			{
				// A full stop works like backspace and removes the last character of the search.
				if (e.KeyChar == '.')
				{
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}

					lbSzukaj.Text = mSzukana;
					Szukaj();
					return; //wyjdź z metody
				}
				else if (e.KeyChar == 8) // BACKSPACE
				{
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}

					lbSzukaj.Text = mSzukana;
					Szukaj();
					return; //wyjdź z metody
				}
				else if (e.KeyChar == 27)
				{
					return; //wyjdź z metody
				}
				else if (e.KeyChar == '\r')
				{
				}
				else
				{
					// Verify that the pressed  key is not Ctrl or any Control keys
					if (Char.IsControl(e.KeyChar) && e.KeyChar != 'S')
					{
						e.Handled = true;  //If they key was a control key then dont convert to upper case
						return;
					}
					// Any other printable character is appended, and the filter is applied at
					// once, after every key.
					mSzukana = (mSzukana + e.KeyChar.ToString());

					lbSzukaj.Text = mSzukana;
					Szukaj();
				}
			}
			#endregion
		}

		private void lbSzukaj_Leave(object sender, EventArgs e)
		{
			Sz = false;
		}

		private void lbSzukaj_Enter(object sender, EventArgs e)
		{
			Sz = true;
		}

		/// <summary>
		/// Enter in the search box copies its text into mSzukana, so later keys typed outside the
		/// box continue from it.
		/// </summary>
		private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				mSzukana = lbSzukaj.Text;
				Szukaj();
			}
		}

		/// <summary>
		/// The Mouse handlers swap each button's image for its pressed variant, ending in 2, and
		/// back again on release.
		/// </summary>
		private void btDodaj_MouseDown(object sender, MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
		}

		private void btDodaj_MouseUp(object sender, MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
		}

		private void btEdycja_MouseDown(object sender, MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
		}

		private void btEdycja_MouseUp(object sender, MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj");
		}

		private void btUsun_MouseDown(object sender, MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun2");
		}

		private void btUsun_MouseUp(object sender, MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun");
		}

		private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
		{
			btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
		}

		private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
		{
			btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
		}

		/// <summary>
		/// Saves the window position and column widths, and also whether the button panel is
		/// collapsed. The hidden id column is not saved. The panel counts as expanded when it is
		/// wider than 54 pixels times the scale factor; at 1.25 that is wider than 67. It then
		/// writes 0, otherwise 1.
		/// </summary>
		private void fListaDokumentowGwarancje_FormClosed(object sender, FormClosedEventArgs e)
		{
			ObslugaFormy form = new ObslugaFormy(this,nazwaFormy);
			form.ZapiszPozycji();

            List<string> kolumny = new List<string>();
            kolumny.Add("colNazwa" + ":" + Grid.Columns["colNazwa"].Width.ToString());
            kolumny.Add("colData" + ":" + Grid.Columns["colData"].Width.ToString());
            kolumny.Add("colKontrahent" + ":" + Grid.Columns["colKontrahent"].Width.ToString());
            kolumny.Add("colNip" + ":" + Grid.Columns["colNip"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);

            int minButtonWidth = 54; // Default width
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scaleFactor != 1) // Adjust only if scaling is needed
            {
                minButtonWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minButtonWidth) // Adjusted condition
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }

			// Refreshes the settings after the writes, so a form opened again later reads the new
			// values.
			mDanePodstawowe.mParametry.Odswiez();
		}

		/// <summary>
		/// With 1, hides the button captions and narrows the panel to 54 scaled pixels; with any
		/// other value, restores the captions and a width of 126. At scale factor 1.5 these are 81
		/// and 189.
		/// </summary>
		private void MinMax(int min = 0)
		{
			if (min == 1)
			{
				btDodaj.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				btDrukuj.Text = "";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scaleFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
			}
			else
			{
				btDodaj.Text = "Dodaj (F2)";
				btEdycja.Text = "Edytuj (F4)";
				btUsun.Text = "Usuń (F8)";
				btDrukuj.Text = "Wydruki (F12)";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * scaleFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
		}

		/// <summary>
		/// Switches the panel to the other state, using the same width threshold that is used when
		/// the form closes.
		/// </summary>
		private void btMinMax_Click(object sender, EventArgs e)
		{
            int minButtonWidth = 54; // Default width
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scaleFactor != 1) // Adjust only if scaling is needed
            {
                minButtonWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minButtonWidth) // Adjusted condition
            {
                MinMax(1);
			}
			else
			{
				MinMax(0);
			}

		}

		/// <summary>
		/// Shows the pressed icon for the action a click will take: shrink when the panel is
		/// expanded, and enlarge when it is collapsed.
		/// </summary>
		private void btMinMax_MouseDown(object sender, MouseEventArgs e)
		{
            int minButtonWidth = 54; // Default width
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scaleFactor != 1) // Adjust only if scaling is needed
            {
                minButtonWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minButtonWidth) // Adjusted condition
            {
                ((System.Windows.Forms.Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
			}
			else
			{
				((System.Windows.Forms.Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
			}
		}

		private void btMinMax_MouseUp(object sender, MouseEventArgs e)
		{
            int minButtonWidth = 54; // Default width
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (scaleFactor != 1) // Adjust only if scaling is needed
            {
                minButtonWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minButtonWidth) // Adjusted condition
            {
                ((System.Windows.Forms.Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
			}
			else
			{
				((System.Windows.Forms.Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
			}
		}

		private void btReload_Click(object sender, EventArgs e)
		{
			NoweDane();
		}

		/// <summary>
		/// The timer is stopped during the check so that a slow query cannot start overlapping
		/// checks. The check runs only on a MySQL or LAN database and is skipped during archiving.
		/// If the check fails, for example on an empty max value that cannot be converted, the list
		/// is not reloaded.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Stop();
			if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
			{
				if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
				{
					DateTime data;
					DataTable host = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in ("+ cTypDokZapytanieSelect.Inne + ")  ", 0);
					try
					{
						if (host.Rows.Count > 0)
						{
							data = Convert.ToDateTime(host.Rows[0].ItemArray[0].ToString());
							if (aktualnyCzas < data)
							{
								NoweDane();
							}
						}
					}
					catch
					{ }
				}
			}
			timer1.Start();
		}

		/// <summary>
		/// Clicking or scrolling restarts the 10 second wait, which delays a reload that would move
		/// the rows while the user is working.
		/// </summary>
		private void Grid_MouseClick(object sender, MouseEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		private void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		private void fListaDokumentowGwarancje_Activated(object sender, EventArgs e)
		{
			Grid.Focus();
		}

		/// <summary>
		/// The Down arrow moves focus from the search box to the grid.
		/// </summary>
		private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				Grid.Focus();
			}
		}

		/// <summary>
		/// Fits the grid into the right-hand panel with a 21 pixel margin, scaled with the display.
		/// When the scale factor is not 1, the height is recalculated too. For example, at 1.25
		/// with a 684 by 461 splitter and a splitter distance of 157, the grid becomes 501 by 399.
		/// </summary>
		private void fListaDokumentowGwarancje_Paint(object sender, PaintEventArgs e)
		{
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor),
                                     spliter.Size.Height - (int)(50 * scaleFactor));
            }
            else
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, 
                                     Grid.Size.Height);
            }
        }
        /// <summary>
        /// After sorting, selects the row with the remembered id again. Column 1 is used because
        /// column 0 is hidden, and the grid does not accept a hidden cell as CurrentCell.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in Grid.Rows)
            {
                if (Convert.ToInt32(r.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = r.Cells[1];
                    return;
                }
            }
        }
        /// <summary>
        /// Remembers the id of the clicked row, skipping rows with id 0, so Grid_Sorted can select
        /// it again.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
    }
}
