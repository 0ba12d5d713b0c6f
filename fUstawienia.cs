/*
 * A settings window with a tree of categories on the left and a panel on the right that shows one
 * settings page at a time, hosted as an embedded form. InitializeComponent builds four fixed root
 * nodes in the order Parametry, Numeracja, Szablon, Słowniki, and the load handler relies on those
 * positions. On load the handler restores the saved window position and fills Numeracja with one
 * group per document kind, showing entries according to the flags in mDanePodstawowe. It then
 * selects the first page, which runs the selection handler. Resizing keeps the hosted page at
 * panel width minus 33, and closing saves the window position under the same key that load read.
 */
using ZaldeVel.Class;using ZaldeVel.Slowniki;using System;using System.Windows.Forms;namespace ZaldeVel.Operacje{internal class fUstawienia : Form{
/// <summary>
/// Handles a tree selection by showing the matching settings page inside Panel, replacing whatever
/// page was there. The node's Tag decides the page. Tags of the form
/// "fUstawieniaNumeracja_&lt;id&gt;" open numbering for that document type id. Tags
/// "fSlownik_&lt;n&gt;" open a lookup list of kind n. Any other tag is taken as a form class name
/// in the ZaldeVel.Operacje namespace and created by reflection. A node with no Tag, such as a
/// group node, throws on ToString and the empty catch swallows it, so the current page stays. Every
/// child page is made non-top-level and sized to the panel width minus 33, for example 515 becomes
/// 482. The id after the underscore goes through Convert.ToInt16, so an id above 32767 fails and,
/// being caught, shows nothing.
/// </summary>
public fUstawienia(){InitializeComponent();}private void Drzewo_AfterSelect(object sender, TreeViewEventArgs e){int h = Panel.Size.Height, s = Panel.Size.Width;try{if (Drzewo.SelectedNode.Tag.ToString() != ""){string tag = Drzewo.SelectedNode.Tag.ToString();if (tag.IndexOf("_") != -1){string[] par = tag.Split('_');if (par[0] == "fUstawieniaNumeracja"){fUstawieniaNumeracja form = new fUstawieniaNumeracja();form.Ustaw(Convert.ToInt16(par[1]));form.TopLevel = false;form.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(form);form.Width = s - 33;form.Show();}else{switch (tag){case "fSlownik_0":fSlownik formSlownikVat = new fSlownik();formSlownikVat.Typ = 0;formSlownikVat.TopLevel = false;formSlownikVat.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(formSlownikVat);formSlownikVat.Width = s - 33;formSlownikVat.Show();break;case "fSlownik_2":fSlownik formSlownikFormyPlatnosci = new fSlownik();formSlownikFormyPlatnosci.Typ = 2;formSlownikFormyPlatnosci.TopLevel = false;formSlownikFormyPlatnosci.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(formSlownikFormyPlatnosci);formSlownikFormyPlatnosci.Width = s - 33;formSlownikFormyPlatnosci.Show();break;case "fSlownik_4":fSlownik formSlownikWaluty = new fSlownik();formSlownikWaluty.Typ = 4;formSlownikWaluty.TopLevel = false;formSlownikWaluty.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(formSlownikWaluty);formSlownikWaluty.Width = s - 33;formSlownikWaluty.Show();break;case "fSlownik_5":fSlownik formSlownikOpakowanie = new fSlownik();formSlownikOpakowanie.Typ = 5;formSlownikOpakowanie.TopLevel = false;formSlownikOpakowanie.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(formSlownikOpakowanie);formSlownikOpakowanie.Width = s - 33;formSlownikOpakowanie.Show();break;case "fSlownik_6":fSlownik frmslownik = new fSlownik();frmslownik.Typ = 6;frmslownik.TopLevel = false;frmslownik.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(frmslownik);frmslownik.Width = s - 33;frmslownik.Show();break;}}}else{Form frm = (Form)Activator.CreateInstance(Type.GetType("ZaldeVel.Operacje." + Drzewo.SelectedNode.Tag.ToString()));frm.TopLevel = false;frm.AutoScroll = false;Panel.Controls.Clear();Panel.Controls.Add(frm);frm.Width = s - 33;frm.Show();}}}catch { }}
/// <summary>
/// Adds one group under Numeracja for the document kind code Typ. It then adds one child per
/// cTypDok record of that kind. Each child's Tag is "fUstawieniaNumeracja_" plus the record id,
/// which Drzewo_AfterSelect splits on '_' to open numbering for that id. For example, id 12 gives
/// the tag "fUstawieniaNumeracja_12", which leads to Ustaw(12).
/// </summary>
private void WprowadzDoDrzewa(string Typ)
{
    TreeNode d;
    cTypDok typ = new cTypDok(0);
    TreeNode main;
    // nazwa is reused: first as the group label, then as the label of each child in most cases.
    string nazwa = ""; 
    // A code not listed here leaves nazwa empty, so a group with blank text is still added. For
    // example, Typ "5" would produce an unnamed group.
    switch (Typ)
    {
        case "0": nazwa = "Sprzedaż"; break;
        case "1": nazwa = "Zakupy"; break;
        case "3": nazwa = "Finanse"; break;
        case "4": nazwa = "Inne"; break;
        case "6": nazwa = "Oferty"; break;
        case "2": nazwa = "WZ"; break;
        case "7": nazwa = "CMR"; break;
        case "8": nazwa = "Potwierdzenie wywozu"; break;
    }
    main = new TreeNode(nazwa);

    // Index 1 is Numeracja because InitializeComponent adds the roots in a fixed order. The load
    // handler adds its extra root only after every call to this method, so the index stays stable.
    Drzewo.Nodes[1].Nodes.Add(main);

    // Typ is placed directly into the filter text. The calls shown pass only fixed digit strings.
    typ.OdswiezZWarunkiem(" rodzaj =  " + Typ + " ","id");
    // Records are read starting from pierwszyRekord and advanced by nastepnyRekord at the end of
    // each pass, until czyPoczatek returns true.
    typ.pierwszyRekord();
    string nowaNazwa;
    while (!typ.czyPoczatek())
    {
        // Each Skrot case shows its entry only if its flags allow it. ZwolnienieZVAT set hides VAT
        // documents, PRO must equal 1, PROPLUS is tested either as > 0 or as == 1, and modulCMR as
        // > 0. For example, PROPLUS 2 shows FZ and ZAM but not KW, BP, BW or the OSS entries.
        switch (typ.Skrot)
        {
            // A VAT-exempt company gets no FV entry here. The RAC case below then supplies an
            // entry labelled "Faktura" instead.
            case "FV":
                if (!mDanePodstawowe.ZwolnienieZVAT)
                {
                    nazwa = "Faktura";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }

                break;
            case "FM":

                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Faktura marża";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "FZ":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Faktura zakupu";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "WZ":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Wydanie z magazynu";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            
            case "GW":
                if (mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Gwarancja";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KP":
                if (mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Kasa przyjmie";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }

                break;
            // KW, BP and BW take their label from the stored record name rather than fixed text,
            // and appear only when PROPLUS is exactly 1.
            case "KW":
                if (mDanePodstawowe.PROPLUS == 1)
                {

                    nazwa = typ.nazwa;
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "BP":
                if (mDanePodstawowe.PROPLUS == 1)
                {

                    nazwa = typ.nazwa;
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "BW":
                if (mDanePodstawowe.PROPLUS == 1)
                {
                    nazwa = typ.nazwa;
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KFV":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Faktura korygująca";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "FPV":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Proforma";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KFM":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Faktura korygująca marża";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "ZAM":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Zamówienie";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "WDT":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Wewnątrzwspólnotowa dostawa towaru";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;

            case "NOT":
                if (mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Nota korygująca";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "OFE":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Oferta";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;

            case "OFW":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Oferta walutowa";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;

            case "FVW":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Faktura walutowa";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "PFW":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Proforma walutowa";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            // CMR and PWYT use the same modulCMR > 0 test that decides whether groups 7 and 8 are
            // added at all.
            case "CMR":
                if (mDanePodstawowe.modulCMR > 0)
                {

                    nazwa = "List przewozowy";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "PAR":
                if (mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Paragon";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "ZAL":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Faktura zaliczkowa";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KFZ":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Korekta faktury zakupu";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "RUP":                    
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Rachunek uproszczony";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            // RAC is added with no flag check. Only its label depends on exemption: "Faktura bez
            // VAT" when not exempt, "Faktura" when exempt. It uses nowaNazwa, leaving nazwa
            // untouched.
            case "RAC":
                if (!mDanePodstawowe.ZwolnienieZVAT)
                    nowaNazwa = "Faktura bez VAT";
                else
                    nowaNazwa = "Faktura";
                    // This line runs after the if/else for either label, not only in the else
                    // branch.
                    d = new TreeNode(nowaNazwa);
                d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                main.Nodes.Add(d);
                break;
            case "KRU":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Korekta rachunku uproszczonego";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            // KRA needs PRO equal to 1. Its label switches on exemption, in the same way as RAC.
            case "KRA":
                if (mDanePodstawowe.PRO == 1)
                {
                    if (!mDanePodstawowe.ZwolnienieZVAT)
                        nowaNazwa = "Korekta faktury bez VAT";
                    else
                        nowaNazwa = "Korekta faktury";
                    d = new TreeNode(nowaNazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KPA":
                if (mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Korekta paragonu";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KWDT":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Wewnątrzwspólnotowa korekta dostawy towaru";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "PWYT":
                if (mDanePodstawowe.modulCMR > 0)
                {

                    nazwa = "Potwierdzenie wywozu";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KFVW":
                if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
                {

                    nazwa = "Korekta faktury walutowej";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KZAL":
                if (mDanePodstawowe.PROPLUS > 0)
                {

                    nazwa = "Faktura zaliczkowa korygująca";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            // KRAW, RAW and PRR follow the same pattern as KRA: PRO must be 1 and the label
            // changes with ZwolnienieZVAT. Unlike KRA, they write the label into nazwa.
            case "KRAW":
                if (mDanePodstawowe.PRO == 1)
                {

                    if (!mDanePodstawowe.ZwolnienieZVAT)
                        nazwa = "Korekta faktury walutowej bez VAT";
                    else
                        nazwa = "Korekta faktury walutowej";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "RAW":
                if (mDanePodstawowe.PRO == 1)
                {

                    if (!mDanePodstawowe.ZwolnienieZVAT)
                        nazwa = "Faktura walutowa bez VAT";
                    else
                        nazwa = "Faktura walutowa";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "PRR":
                if (mDanePodstawowe.PRO == 1)
                {

                    if (!mDanePodstawowe.ZwolnienieZVAT)
                        nazwa = "Proforma bez VAT";
                    else
                        nazwa = "Proforma";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            // The OSS entries need PROPLUS exactly 1 and no VAT exemption; both conditions must
            // hold.
            case "FVWOSS":
                if (mDanePodstawowe.PROPLUS == 1 && !mDanePodstawowe.ZwolnienieZVAT)
                {
                    nazwa = "Faktura walutowa OSS";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;
            case "KFVWOSS":
                if (mDanePodstawowe.PROPLUS == 1 && !mDanePodstawowe.ZwolnienieZVAT)
                {
                    nazwa = "Korekta faktury walutowej OSS";
                    d = new TreeNode(nazwa);
                    d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                    main.Nodes.Add(d);
                }
                break;

            // Any Skrot not listed above is always shown, using its stored name and with no flag
            // check, so new record kinds still get a numbering entry.
            default:
                nazwa = typ.nazwa; 
                d = new TreeNode(nazwa);
                d.Tag = "fUstawieniaNumeracja_" + typ.id.ToString();
                main.Nodes.Add(d);
                break;
        }


        // This is the only advance inside the loop.
        typ.nastepnyRekord();
    }
}
/// <summary>
/// Reads the saved window position under nazwaFormy, which is paired with ZapiszPozycji on close.
/// The calls that follow add the Numeracja groups in order: 0 always, then 1, 3, 6, 2, 7, 8 and 4
/// as their flags allow. The order of these calls is the order the groups appear in the tree.
/// </summary>
private void fUstawienia_Load(object sender, EventArgs e){ObslugaFormy objDoFormy = new ObslugaFormy(this, nazwaFormy);objDoFormy.OdczytaniePozycji();
            // The sales group is added whatever the flags are, so Numeracja always has at least
            // one group.
            WprowadzDoDrzewa("0");
            if (mDanePodstawowe.PROPLUS > 0)
                WprowadzDoDrzewa("1");
            if (mDanePodstawowe.PRO > 0)
                WprowadzDoDrzewa("3");
           if (mDanePodstawowe.PROPLUS > 0)
                WprowadzDoDrzewa("6");
           if (mDanePodstawowe.modulWZ > 0)
                WprowadzDoDrzewa("2");
           if (mDanePodstawowe.modulCMR > 0)
                {
                WprowadzDoDrzewa("7");
                WprowadzDoDrzewa("8");
                }

           if (mDanePodstawowe.PRO > 0)
                WprowadzDoDrzewa("4");
           // Root 0 is Parametry, so its three pages are visible on opening.
           Drzewo.Nodes[0].Expand();
            // Root 3 is Słowniki. It is expanded only when PRO is above 0.
            if (mDanePodstawowe.PRO > 0)
                Drzewo.Nodes[3].Expand();
            
            // This tests modulCMR == 1, not > 0 as the CMR groups do, so a value of 2 adds the CMR
            // groups without this packaging root. The new root is at index 4 because the tree has
            // four roots at this point and WprowadzDoDrzewa adds only under Nodes[1]. Its child's
            // tag fSlownik_5 is handled by the fSlownik_5 case in Drzewo_AfterSelect.
            if (mDanePodstawowe.modulCMR == 1)
            {
                Drzewo.Nodes.Add("Opakowanie");
                TreeNode main = Drzewo.Nodes[4];
                TreeNode d = new TreeNode("Opakowanie");
                d.Tag = "fSlownik_5";
                main.Nodes.Add(d);
            }
            


            // Selects "Programu", whose tag fUstawieniaProgramy has no underscore. This raises
            // AfterSelect, which creates ZaldeVel.Operacje.fUstawieniaProgramy by reflection, so
            // the panel shows a page from the start.
            Drzewo.SelectedNode = Drzewo.Nodes[0].Nodes[0];

}
/// <summary>
/// Controls[0] is the hosted page, because every selection clears the panel before adding exactly
/// one form. When the panel is empty the index throws and the catch ignores it. For example, if the
/// panel widens from 515 to 615 through its anchors, the page becomes 582.
/// </summary>
private void fUstawienia_Resize(object sender, EventArgs e){try{int h = Panel.Size.Height, s = Panel.Size.Width;((Form)Panel.Controls[0]).Width = s - 33;}catch { }}
/// <summary>
/// Saves the window position under the same nazwaFormy key that Load read. InitializeComponent
/// gives the root nodes Parametry and Słowniki no Tag, which the selection handler treats as group
/// nodes. Numeracja also has no Tag. The pages under Parametry and Szablon have tags without '_',
/// so they are created by reflection from the ZaldeVel.Operacje namespace.
/// </summary>
private void fUstawienia_FormClosed(object sender, FormClosedEventArgs e){ObslugaFormy objDoFormy = new ObslugaFormy(this, nazwaFormy);objDoFormy.ZapiszPozycji();}protected override void Dispose(bool disposing){ if (disposing && (components != null))   components.Dispose(); base.Dispose(disposing);}private void InitializeComponent(){System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(fUstawienia));
Panel = new System.Windows.Forms.Panel();
Drzewo = new System.Windows.Forms.TreeView();
SuspendLayout();
Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
Panel.AutoScroll = true;
Panel.Location = new System.Drawing.Point(202, 0);
Panel.Name = "Panel";
Panel.Size = new System.Drawing.Size(515, 433);
Panel.TabIndex = 1;
Drzewo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
Drzewo.Location = new System.Drawing.Point(12, 12);
Drzewo.Name = "Drzewo";
TreeNode tn = new TreeNode("Programu");
tn.Name = "Node9";
tn.Tag = "fUstawieniaProgramy";
tn.Text = "Programu";
TreeNode tn2 = new TreeNode("Dokumentów");
tn2.Name = "Node10";
tn2.Tag = "fUstawieniaDokumentow";
tn2.Text = "Dokumentów";
TreeNode tn3 = new TreeNode("Wydruków");
tn3.Name = "Node11";
tn3.Tag = "fUstawieniaWydrukow";
tn3.Text = "Wydruków";
TreeNode tn4 = new TreeNode("Parametry", new TreeNode[] { tn, tn2, tn3 });
tn4.Name = "Node3";
tn4.Text = "Parametry";
TreeNode tn5 = new TreeNode("Numeracja");
tn5.Name = "Node0";
tn5.Text = "Numeracja";
TreeNode tn6 = new TreeNode("Szablon");
tn6.Name = "Node1";
tn6.Tag = "fUstawieniaSzablon";
tn6.Text = "Szablon";
TreeNode tn7 = new TreeNode("Stawki VAT");
tn7.Name = "Node5";
tn7.Tag = "fSlownik_0";
tn7.Text = "Stawki VAT";
TreeNode tn8 = new TreeNode("Formy płatności");
tn8.Name = "Node8";
tn8.Tag = "fSlownik_2";
tn8.Text = "Formy płatności";
TreeNode tn9 = new TreeNode("Waluty");
tn9.Name = "Node9";
tn9.Tag = "fSlownik_4";
tn9.Text = "Waluty";
TreeNode tn10= new TreeNode("Państwa");
tn10.Name = "Node10";
tn10.Tag = "fSlownik_6";
tn10.Text = "Państwa";
TreeNode tn11 = new TreeNode("Słowniki", new TreeNode[] { tn7, tn8, tn9, tn10 });
tn11.Name = "Node4";
tn11.Text = "Słowniki";
Drzewo.Nodes.AddRange(new TreeNode[] { tn4, tn5, tn6, tn11 });
            Drzewo.Size = new System.Drawing.Size(184, 421);
            Drzewo.TabIndex = 2;
            Drzewo.AfterSelect += new TreeViewEventHandler(Drzewo_AfterSelect);
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(717, 445);
            Controls.Add(Drzewo);
            Controls.Add(Panel);
            MinimumSize = new System.Drawing.Size(733, 484);
            Name = "fUstawienia";
            Text = "Ustawienia";
            FormClosed += new FormClosedEventHandler(fUstawienia_FormClosed);
            Load += new EventHandler(fUstawienia_Load);
            Resize += new EventHandler(fUstawienia_Resize);
            ResumeLayout(false);}
private System.ComponentModel.IContainer components;
        /// <summary>
        /// This panel hosts the current settings page. It is anchored on all four sides, so
        /// resizing the window changes its width and triggers the page-width update in
        /// fUstawienia_Resize.
        /// </summary>
        private System.Windows.Forms.Panel Panel;
        /// <summary>
        /// The tree is anchored top, bottom and left, so resizing changes only its height and
        /// leaves the extra width to Panel.
        /// </summary>
        private System.Windows.Forms.TreeView Drzewo;
/// <summary>
/// This is the key under which ObslugaFormy reads the window position on load and saves it on
/// close. Both calls must use the same value for the position to carry over.
/// </summary>
private readonly string nazwaFormy = "ust";}}
