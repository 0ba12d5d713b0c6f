using ZaldeVel.Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kilometrowka;

internal class fListaKosztyEksploatacyjne : Form
{
    private IContainer components;

    internal Button btDrukuj;

    internal Button btEdycja;

    internal Button btDodaj;

    internal Button btUsun;

    internal Timer czas;

    internal Label Label1;

    internal TextBox lbSzukaj;

    private SplitContainer spliter;

    private Panel panelPrzyciski;

    private Button btMinMax;

    private DataGridView Grid;

    private Button btReload;

    private Timer timer1;

    private DataGridViewTextBoxColumn colId;

    private DataGridViewTextBoxColumn colIdSam;

    private DataGridViewTextBoxColumn colSam;

    private DataGridViewTextBoxColumn colNrFak;

    private DataGridViewTextBoxColumn colOpis;

    private DataGridViewTextBoxColumn colCena;

    private DataGridViewTextBoxColumn colDataZak;

    private DataTable ds_dane;

    private readonly string nazwaFormy = "LPA";

    private DateTime aktualnyCzas;

    private string mSzukana = "";

    private string mSzukana2 = "";

    private fKosztyEksploatacyjne mPaliwo;

    private int m_Id;

    private bool mUzyj;

    private bool Sz;

    private int zaznaczonyIdPrzedSortowaniem;

    public bool Uzyj
    {
        get
        {
            return mUzyj;
        }
        set
        {
            mUzyj = value;
        }
    }

    public int mId_
    {
        get
        {
            return m_Id;
        }
        set
        {
            m_Id = value;
        }
    }

    internal fListaKosztyEksploatacyjne()
    {
        InitializeComponent();
        NoweDane();
        StylTabeli();
        KeyPreview = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaKosztyEksploatacyjne));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.btMinMax = new System.Windows.Forms.Button();
            this.btReload = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNrFak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataZak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            this.btDrukuj.Text = "Wydruk (F12)";
            this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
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
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Szukaj";
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new System.Drawing.Point(55, 12);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
            this.lbSzukaj.TabIndex = 23;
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
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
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
            // btMinMax
            // 
            this.btMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
            this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMinMax.Location = new System.Drawing.Point(96, 435);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new System.Drawing.Size(27, 23);
            this.btMinMax.TabIndex = 22;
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
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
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
            this.colIdSam,
            this.colSam,
            this.colNrFak,
            this.colOpis,
            this.colCena,
            this.colDataZak});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(8, 38);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(543, 411);
            this.Grid.TabIndex = 26;
            this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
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
            // colIdSam
            // 
            this.colIdSam.DataPropertyName = "idsam";
            this.colIdSam.HeaderText = "idsam";
            this.colIdSam.Name = "colIdSam";
            this.colIdSam.ReadOnly = true;
            this.colIdSam.Visible = false;
            // 
            // colSam
            // 
            this.colSam.DataPropertyName = "nrrej";
            this.colSam.HeaderText = "Pojazd";
            this.colSam.Name = "colSam";
            this.colSam.ReadOnly = true;
            this.colSam.Width = 80;
            // 
            // colNrFak
            // 
            this.colNrFak.DataPropertyName = "nrfak";
            this.colNrFak.HeaderText = "Nr dok";
            this.colNrFak.Name = "colNrFak";
            this.colNrFak.ReadOnly = true;
            // 
            // colOpis
            // 
            this.colOpis.DataPropertyName = "opis";
            this.colOpis.HeaderText = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.ReadOnly = true;
            this.colOpis.Width = 120;
            // 
            // colCena
            // 
            this.colCena.DataPropertyName = "cena";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.colCena.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCena.HeaderText = "Kwota";
            this.colCena.Name = "colCena";
            this.colCena.ReadOnly = true;
            // 
            // colDataZak
            // 
            this.colDataZak.DataPropertyName = "datazak";
            this.colDataZak.HeaderText = "Data";
            this.colDataZak.Name = "colDataZak";
            this.colDataZak.ReadOnly = true;
            this.colDataZak.Width = 80;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // fListaKosztyEksploatacyjne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.spliter);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaKosztyEksploatacyjne";
            this.Text = "Lista kosztów  eksploatacyjnych";
            this.Activated += new System.EventHandler(this.fListaKosztyEksploatacyjne_Activated);
            this.Closed += (s, e) => this.fListaKosztyEksploatacyjne_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fListaKosztyEkspolatacyjne_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaKosztyEksploatacyjne_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaKosztyEksploatacyjne_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaKosztyEksploatacyjne_KeyPress);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);

    }

    public void NoweDane()
    {
        aktualnyCzas = DateTime.Now;
        Cursor.Current = Cursors.WaitCursor;
        ds_dane = mDanePodstawowe.mDB.rs_datatabel("select paliwo.id,paliwo.idsam,samochod.nrrej,paliwo.nrfak,paliwo.opis,paliwo.cena,paliwo.datazak  from paliwo  LEFT join samochod on samochod.id=paliwo.idsam order by datazak desc", 0);
        int wsk = 0;
        try
        {
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                wsk = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
        catch
        {
        }
        Grid.DataSource = ds_dane;
        Szukaj();
        if (wsk > 0)
        {
            int j = Grid.RowCount;
            for (int i = 0; i < j; i++)
            {
                if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == wsk)
                {
                    Grid.Rows[0].Selected = false;
                    Grid.Rows[i].Selected = true;
                    Grid.CurrentCell = Grid.Rows[i].Cells["colSam"];
                    try
                    {
                        Grid.FirstDisplayedScrollingRowIndex = i;
                    }
                    catch
                    {
                    }
                    break;
                }
            }
        }
        Grid.EnableDoubleBuffering();
        Cursor.Current = Cursors.Default;
    }

    private void btDrukuj_Click(object sender, EventArgs e)
    {
        try
        {
            new fwPaliwa(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString())
            {
                MdiParent = mDanePodstawowe._MDI
            }.Show();
        }
        catch
        {
        }
    }

    private void btDodaj_Click(object sender, EventArgs e)
    {
        DodajC();
    }

    private void DodajC()
    {
        try
        {
            if (mPaliwo.IsDisposed)
            {
                mPaliwo = null;
                mPaliwo = new fKosztyEksploatacyjne();
            }
            mPaliwo = new fKosztyEksploatacyjne();
            mPaliwo.ShowDialog(this);
        }
        catch
        {
            mPaliwo = new fKosztyEksploatacyjne();
            mPaliwo.ShowDialog(this);
        }
        if (mPaliwo.Zapisane)
        {
            NoweDane();
        }
    }

    private void btUsun_Click(object sender, EventArgs e)
    {
        UsunC();
    }

    private void UsunC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
        if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć koszt '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colSam"].Value?.ToString() + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colOpis"].Value?.ToString() + "'?") != DialogResult.Yes)
        {
            return;
        }
        cKosztyEksploatacyjne oDane = new cKosztyEksploatacyjne();
        if (oDane.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
        {
            NoweDane();
        }
    }

    public void Odswiez()
    {
        NoweDane();
    }

    private void btEdycja_Click(object sender, EventArgs e)
    {
        EdytujC();
    }

    private void EdytujC()
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
        try
        {
            if (mPaliwo.IsDisposed)
            {
                mPaliwo = null;
                mPaliwo = new fKosztyEksploatacyjne();
            }
            else
            {
                mPaliwo.ID = 0;
            }
            if (mPaliwo.ID == 0)
            {
                mPaliwo.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
            mPaliwo.ShowDialog(this);
        }
        catch
        {
            mPaliwo = new fKosztyEksploatacyjne();
            if (mPaliwo.ID == 0)
            {
                mPaliwo.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
            mPaliwo.ShowDialog(this);
        }
        if (mPaliwo.Zapisane)
        {
            NoweDane();
        }
    }

    private void Szukaj()
    {
        mSzukana2 = mSzukana;
        try
        {
            string wzor = FiltrLike(lbSzukaj.Text);
            ds_dane.DefaultView.RowFilter = "nrfak like '%" + wzor + "%' or opis like '%" + wzor + "%'";
        }
        catch
        {
        }
        timer1.Start();
    }

    private static string FiltrLike(string tekst)
    {
        string wynik = "";
        foreach (char znak in tekst ?? "")
        {
            if (znak == '\'')
            {
                wynik += "''";
            }
            else if (znak == '[' || znak == ']' || znak == '*' || znak == '%')
            {
                wynik += "[" + znak + "]";
            }
            else
            {
                wynik += znak;
            }
        }
        return wynik;
    }

    private void Grid_DoubleClick(object sender, EventArgs e)
    {
        if (Grid.Rows.Count < 1)
        {
            return;
        }
        if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
        {
            return;
        }
        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
        {
            if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
            {
                EdytujC();
            }
        }
        else
        {
            EdytujC();
        }
    }

    private void fListaKosztyEkspolatacyjne_Load(object sender, EventArgs e)
    {
        ObslugaFormy oObsluga = new ObslugaFormy(this, nazwaFormy);
        oObsluga.OdczytaniePozycji();
        UstawMinimalnyRozmiarOkna();
        MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
        {
            btEdycja.Enabled = false;
            btUsun.Enabled = false;
            btDodaj.Enabled = false;
            btDrukuj.Enabled = false;
            if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
            {
                btDodaj.Enabled = true;
            }
            if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
            {
                btEdycja.Enabled = true;
            }
            if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
            {
                btUsun.Enabled = true;
            }
            if ((mDanePodstawowe.p_KLIMETROWKA & 0x10) == 16)
            {
                btDrukuj.Enabled = true;
            }
        }
    }

    private void UstawMinimalnyRozmiarOkna()
    {
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (Width <= (int)(200f * scaleFactor))
        {
            base.Width = (int)(700f * scaleFactor);
        }
        if (Height <= (int)(50f * scaleFactor))
        {
            base.Height = (int)(500f * scaleFactor);
        }
    }

    private void StylTabeli()
    {
        if (mDanePodstawowe.KolowanieTabeli)
        {
            Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
        }
        Grid.Columns[0].Visible = false;
        Grid.Columns[1].Visible = false;
        string wpis = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
        if (!(wpis != ""))
        {
            return;
        }
        string[] columnSettings = wpis.Split(';');
        string[] array = columnSettings;
        foreach (string setting in array)
        {
            string[] parts = setting.Split(':');
            try
            {
                Grid.Columns[parts[0]].Width = Convert.ToInt32(parts[1]);
            }
            catch
            {
            }
        }
    }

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

    private void fListaKosztyEksploatacyjne_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F2)
        {
            e.Handled = true;
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
                {
                    DodajC();
                }
            }
            else
            {
                DodajC();
            }
        }
        else if (e.KeyCode == Keys.F4)
        {
            e.Handled = true;
            if (ds_dane.Rows.Count >= 1)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
                    {
                        EdytujC();
                    }
                }
                else
                {
                    EdytujC();
                }
            }
        }
        else if (e.KeyCode == Keys.F8)
        {
            e.Handled = true;
            if (ds_dane.Rows.Count >= 1)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
                    {
                        UsunC();
                    }
                }
                else
                {
                    UsunC();
                }
            }
        }
        else if (e.KeyCode == Keys.F12)
        {
            e.Handled = true;
            if (Grid.CurrentRow != null && (mDanePodstawowe.LAN != 1 || mDanePodstawowe.p_ADMIN == 1 || (mDanePodstawowe.p_KLIMETROWKA & 0x10) == 16))
            {
                new fwPaliwa(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString())
                {
                    MdiParent = mDanePodstawowe._MDI
                }.Show();
            }
        }
    }

    private void fListaKosztyEksploatacyjne_KeyPress(object sender, KeyPressEventArgs e)
    {
            czas.Enabled = false;
            czas.Enabled = true;
            if (Sz)
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                if (mSzukana.Length > 0)
                {
                    mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                }
                lbSzukaj.Text = mSzukana;
                Szukaj();
                return;
            }
            if (e.KeyChar == '\b')
            {
                if (mSzukana.Length > 0)
                {
                    mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                }
                lbSzukaj.Text = mSzukana;
                Szukaj();
                return;
            }
            if (e.KeyChar == '\u001b')
            {
                return;
            }
            if (e.KeyChar != '\r')
            {
                if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                {
                    e.Handled = true;
                    return;
                }
                mSzukana += e.KeyChar;
                lbSzukaj.Text = mSzukana;
                Szukaj();
            }

    }

    private void lbSzukaj_Leave(object sender, EventArgs e)
    {
        Sz = false;
    }

    private void lbSzukaj_Enter(object sender, EventArgs e)
    {
        Sz = true;
    }

    private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Return)
        {
            mSzukana = lbSzukaj.Text;
            Szukaj();
        }
    }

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

    private void fListaKosztyEksploatacyjne_FormClosed(object sender, FormClosedEventArgs e)
    {
        ObslugaFormy oObsluga = new ObslugaFormy(this, nazwaFormy);
        oObsluga.ZapiszPozycji();
        List<string> columnSettings = new List<string>();
        columnSettings.Add("colSam:" + Grid.Columns["colSam"].Width.ToString());
        columnSettings.Add("colNrFak:" + Grid.Columns["colNrFak"].Width.ToString());
        columnSettings.Add("colOpis:" + Grid.Columns["colOpis"].Width.ToString());
        columnSettings.Add("colCena:" + Grid.Columns["colCena"].Width.ToString());
        columnSettings.Add("colDataZak:" + Grid.Columns["colDataZak"].Width.ToString());
        mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", columnSettings), mDanePodstawowe.idUzytkownik);
        int sourceRecepcji = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1f)
        {
            sourceRecepcji = (int)(54f * scaleFactor);
        }
        if (panelPrzyciski.Width > sourceRecepcji)
        {
            mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
        }
        else
        {
            mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
        }
        mDanePodstawowe.mParametry.Odswiez();
    }

    private void MinMax(int min = 0)
    {
        if (min == 1)
        {
            btDodaj.Text = "";
            btEdycja.Text = "";
            btUsun.Text = "";
            btDrukuj.Text = "";
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            spliter.SplitterDistance = (int)(54f * scaleFactor);
            btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            return;
        }
        btDodaj.Text = "Dodaj (F2)";
        btEdycja.Text = "Edytuj (F4)";
        btUsun.Text = "Usuń (F8)";
        btDrukuj.Text = "Wydruki (F12)";
        float wspolczynnikSkali = mDanePodstawowe.CalculateScaleFactor(this);
        spliter.SplitterDistance = (int)(126f * wspolczynnikSkali);
        btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
    }

    private void btMinMax_Click(object sender, EventArgs e)
    {
        int sourceRecepcji = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1f)
        {
            sourceRecepcji = (int)(54f * scaleFactor);
        }
        if (panelPrzyciski.Width > sourceRecepcji)
        {
            MinMax(1);
        }
        else
        {
            MinMax();
        }
    }

    private void btMinMax_MouseDown(object sender, MouseEventArgs e)
    {
        int sourceRecepcji = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1f)
        {
            sourceRecepcji = (int)(54f * scaleFactor);
        }
        if (panelPrzyciski.Width > sourceRecepcji)
        {
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
        }
        else
        {
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
        }
    }

    private void btMinMax_MouseUp(object sender, MouseEventArgs e)
    {
        int sourceRecepcji = 54;
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1f)
        {
            sourceRecepcji = (int)(54f * scaleFactor);
        }
        if (panelPrzyciski.Width > sourceRecepcji)
        {
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
        }
        else
        {
            ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
        }
    }

    private void btReload_Click(object sender, EventArgs e)
    {
        NoweDane();
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
            timer1.Stop();
        if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
        {
            if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
            {
                DataTable wynikAktualizacji;
                wynikAktualizacji = mDanePodstawowe.mDB.rs_datatabel(mDanePodstawowe.MySql == 1 ? "select max(aktualizacja) as data from paliwo limit 1 " : "select max(aktualizacja) as data from paliwo ", 0);
                try
                {
                    if (wynikAktualizacji.Rows.Count > 0)
                    {
                        DateTime ostatniaAktualizacja = Convert.ToDateTime(wynikAktualizacji.Rows[0].ItemArray[0].ToString());
                        if (aktualnyCzas < ostatniaAktualizacja)
                        {
                            NoweDane();
                        }
                    }
                }
                catch
                {
                }
            }
        }
        timer1.Start();
    }

    private void Grid_MouseDown(object sender, MouseEventArgs e)
    {
            timer1.Stop();
            timer1.Start();
    }

    private void Grid_Scroll(object sender, ScrollEventArgs e)
    {
            timer1.Stop();
            timer1.Start();
    }

    private void fListaKosztyEksploatacyjne_Activated(object sender, EventArgs e)
    {
            Grid.Focus();
    }

    private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Down)
        {
            e.Handled = true;
            Grid.Focus();
        }
    }

    private void fListaKosztyEksploatacyjne_Paint(object sender, PaintEventArgs e)
    {
        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
        if (scaleFactor != 1f)
        {
            Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21f * scaleFactor), spliter.Size.Height - (int)(50f * scaleFactor));
        }
        else
        {
            Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
        }
    }

    private void Grid_Sorted(object sender, EventArgs e)
    {
        foreach (DataGridViewRow row in Grid.Rows)
        {
            if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
            {
                Grid.CurrentCell = row.Cells[2];
                break;
            }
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
}
