/*
 * Menu and toolbar handlers of the main MDI window open the program's child forms, and a one-shot
 * startup timer runs the year-change, new-version and NBP exchange-rate checks. Most list windows
 * are kept in form fields and reused: a handler shows and focuses the stored form, builds a new
 * one if the old one was closed, and falls back to building one in the catch block when the field
 * can't be read. Document entry creates a fresh fDokument on each click, typed by the id of a
 * cTypDok looked up by code, and calls Odpal after showing it. Several menu items and toolbar
 * buttons share one private List… method so both routes behave the same.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Finanse;
using ZaldeVel.Handlowcy;
using ZaldeVel.Kilometrowka;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Noty;
using ZaldeVel.Operacje;
using ZaldeVel.Oprogramie;
using ZaldeVel.Przelewy;
using ZaldeVel.Sprzedaz;
using ZaldeVel.Slowniki;
using ZaldeVel.Towary;
using ZaldeVel.Zakupy;

namespace ZaldeVel;

internal partial class MDIGlowna : Form
{
  private void mnuListaKon_Click(object sender, EventArgs e)
  {
    // A null field makes IsDisposed throw a NullReferenceException, which lands in the catch below
    // and creates the form; any other exception inside the block ends the same way.
    try
    {
      // A list the user has closed is disposed but still referenced, so it can't be shown again;
      // it is dropped and replaced by a new form parented to this window.
      if (mListaKontrahentow.IsDisposed)
      {
        mListaKontrahentow.Dispose();
        mListaKontrahentow = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaKontrahentow = new fListKontrahentow
        {
          MdiParent = this
        };
        mListaKontrahentow.Show();
      }
      // For a form that is still open, Show leaves it as it is and Focus brings it forward, so
      // repeated clicks don't stack copies of the list.
      mListaKontrahentow.Show();
      mListaKontrahentow.Focus();
    }
    catch
    {
      mListaKontrahentow = new fListKontrahentow
      {
        MdiParent = this
      };
      mListaKontrahentow.Show();
    }
  }

  private void mnuListaTow_Click(object sender, EventArgs e)
  {
    try
    {
      // Same reuse-or-recreate steps as the contractor list; here the new form is shown only by
      // the Show below the if.
      if (mListaTowarow.IsDisposed)
      {
        mListaTowarow.Dispose();
        mListaTowarow = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaTowarow = new fListaTowarow
        {
          MdiParent = this
        };
      }
      mListaTowarow.Show();
      mListaTowarow.Focus();
    }
    catch
    {
      mListaTowarow = new fListaTowarow
      {
        MdiParent = this
      };
      mListaTowarow.Show();
    }
  }

  private void mnuFaktura_Click(object sender, EventArgs e)
  {
    // Returns without opening anything only when MySql is 1, PRO is 0 and the configured server is
    // neither of the two named hosts; with MySql other than 1, or PRO other than 0, the invoice
    // opens.
    if (mDanePodstawowe.MySql_Server != "mysqlv.hosting.example" && mDanePodstawowe.MySql_Server != "mysqlbv.hosting.example" && mDanePodstawowe.MySql == 1 && mDanePodstawowe.PRO == 0)
    {
      return;
    }
    // The document type found by code FV supplies the id that the form receives as Typ; no field
    // keeps this form, so each click opens another invoice window.
    cTypDok cTypDok = new cTypDok("FV");
    fDokument fDokument = new fDokument
    {
      MdiParent = this,
      Typ = cTypDok.id
    };
    fDokument.Show();
    fDokument.Focus();
    // Odpal is called only after Show and Focus, so it runs on a form that is already displayed.
    fDokument.Odpal();
  }

  private void mnuListaDok_Click(object sender, EventArgs e)
  {
    // Same gate as the invoice handler, so the document list is blocked in exactly the same
    // configurations.
    if (mDanePodstawowe.MySql_Server != "mysqlv.hosting.example" && mDanePodstawowe.MySql_Server != "mysqlbv.hosting.example" && mDanePodstawowe.MySql == 1 && mDanePodstawowe.PRO == 0)
    {
      return;
    }
    try
    {
      if (mListaDok.IsDisposed)
      {
        mListaDok.Dispose();
        mListaDok = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaDok = new fListaDokumentow();
        mListaDok.MdiParent = this;
        mListaDok.Show();
      }
      mListaDok.Show();
      mListaDok.Focus();
    }
    catch
    {
      mListaDok = new fListaDokumentow();
      mListaDok.MdiParent = this;
      mListaDok.Show();
    }
  }

  private void mnuOProg_Click(object sender, EventArgs e)
  {
    fAbout fAbout = new fAbout();
    // Modal, with this window as owner, so the main window stays blocked until the dialog closes.
    fAbout.ShowDialog(this);
  }

  private void mnuPrzelew_Click(object sender, EventArgs e)
  {
    // The constructor argument selects the kind of transfer list: this handler passes 1, mnuUrzad
    // and mnuZUS pass 2 and 3, and the mnuC… handlers below repeat the same three values.
    fListaPrzelwow fListaPrzelwow = new fListaPrzelwow(1)
    {
      MdiParent = this
    };
    fListaPrzelwow.Show();
    fListaPrzelwow.Focus();
  }

  private void mnuUrzad_Click(object sender, EventArgs e)
  {
    fListaPrzelwow fListaPrzelwow = new fListaPrzelwow(2)
    {
      MdiParent = this
    };
    fListaPrzelwow.Show();
    fListaPrzelwow.Focus();
  }

  private void mnuZUS_Click(object sender, EventArgs e)
  {
    fListaPrzelwow fListaPrzelwow = new fListaPrzelwow(3)
    {
      MdiParent = this
    };
    fListaPrzelwow.Show();
    fListaPrzelwow.Focus();
  }

  private void timerPoUruchomieniuProgramu_Tick(object sender, EventArgs e)
  {
    // Disabled first so the tick runs once; the three checks then start in the order written.
    timerPoUruchomieniuProgramu.Enabled = false;
    // This check is synchronous and may stop at a yes/no question before the two later checks
    // begin.
    SparwdzenieZmianyRokuIWyzerownieNumeracji();
    // Both remaining calls are async void and return at their first await, so the version check
    // and the rate download then run side by side, each resuming on the UI thread.
    SparwdzenieCzyJestNowaWersjaProgramu();
    PobieranieKursowNBP();
  }

  private async void PobieranieKursowNBP()
  {
    // Rates are fetched only with czyKursNBP set and PRO above zero.
    if (mDanePodstawowe.czyKursNBP && mDanePodstawowe.PRO > 0)
    {
      // PobierzKursyNbp runs on a worker thread; the result is dynamic, so data and kursy are
      // bound at run time and an object lacking either member throws when it is read.
      dynamic kursy = await Task.Run<object>(() => PobierzKursyNbp());
      // A null result leaves the rate label and grid untouched.
      if (kursy != null)
      {
        // After the await the code is back on the UI thread, so the label and grid can be set
        // directly.
        lblKurs.Text = "Z dnia: " + kursy.data;
        gridKurs.DataSource = kursy.kursy;
        WlaczWidocznoscKursow();
      }
    }
  }

  private async void SparwdzenieCzyJestNowaWersjaProgramu()
  {
    // With no network interface up, the check ends silently.
    if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
    {
      fAktualizacja fAktualizacja = new fAktualizacja();
      // Only the reading call runs on a worker thread; this form instance is created on the UI
      // thread and is never shown.
      Wersja wersja = await Task.Run(() => fAktualizacja.OdczytajWersjeZWWW(mDanePodstawowe.SprawdzanieNoweWersji));
      if (wersja == null)
      {
        // A null result means no version data, so nothing on screen changes.
        return;
      }
      try
      {
        // Versions are compared part by part, so "2.10.3" is newer than "2.9.15".
        Version num = new Version(Application.ProductVersion);
        // A version string that is not a version throws, and the empty catch turns that into no
        // prompt at all.
        if (new Version(wersja.wersja) > num)
        {
          lblWersja.Visible = true;
          lblWersja.Text = "Dostępna jest nowa wersja " + wersja.wersja;
          // The description is passed through PrzytnijTekst with 400 and gets "(...)" appended
          // before the yes/no question; Yes opens a separate update form modally.
          if (cFunkcje.OknoWiadomosciPytanie(cRozszerzenia.PrzytnijTekst(wersja.opis, 400) + "(...)\n\nCzy chcesz wykonać aktualizację programu do nowej wersji?") == DialogResult.Yes)
          {
            fAktualizacja fAktualizacja2 = new fAktualizacja();
            fAktualizacja2.ShowDialog();
          }
        }
        else
        {
          // An equal or older published version hides the label.
          lblWersja.Visible = false;
        }
      }
      catch
      {
      }
    }
  }

  private void SparwdzenieZmianyRokuIWyzerownieNumeracji()
  {
    // Continues only when rok is lower than rok2; equal or greater values leave the numbering
    // alone.
    if (rok >= rok2)
    {
      return;
    }
    cTypDok cTypDok = new cTypDok("FV");
    // The question is asked only if the FV counter nr is above zero, so a counter that is already
    // zero triggers no prompt.
    if (cTypDok.nr > 0 && cFunkcje.OknoWiadomosciPytanie("Wykryto zmianę roku. Czy wyzerować liczniki numeracji dokumentów?") == DialogResult.Yes)
    {
      cTypDok.WyzerownieNumercji();
    }
  }

  private void mnuCPrzelewy_Click(object sender, EventArgs e)
  {
    // Context-menu counterpart of mnuPrzelew_Click, likewise opening a new list of kind 1.
    fListaPrzelwow fListaPrzelwow = new fListaPrzelwow(1)
    {
      MdiParent = this
    };
    fListaPrzelwow.Show();
    fListaPrzelwow.Focus();
  }

  private void mnuCUS_Click(object sender, EventArgs e)
  {
    fListaPrzelwow fListaPrzelwow = new fListaPrzelwow(2)
    {
      MdiParent = this
    };
    fListaPrzelwow.Show();
    fListaPrzelwow.Focus();
  }

  private void mnuCZUS_Click(object sender, EventArgs e)
  {
    fListaPrzelwow fListaPrzelwow = new fListaPrzelwow(3)
    {
      MdiParent = this
    };
    fListaPrzelwow.Show();
    fListaPrzelwow.Focus();
  }

  private void mnuStawkiVat_Click(object sender, EventArgs e)
  {
    // fSlownik serves several dictionaries chosen by Typ: 0 here, 2 in the payment-form handler;
    // no field holds it, so each click opens another window.
    new fSlownik
    {
      Typ = 0,
      MdiParent = this
    }.Show();
  }

  private void mnuFormyPlatnosci_Click(object sender, EventArgs e)
  {
    new fSlownik
    {
      Typ = 2,
      MdiParent = this
    }.Show();
  }

  private void MenuItem7_Click(object sender, EventArgs e)
  {
    new fNews
    {
      MdiParent = this
    }.Show();
  }

  private bool LoadWebImageToPictureBox(string NazwaPliku, string ImageURL)
  {
    System.Net.ServicePointManager.Expect100Continue = true;
    // The OR adds TLS 1.2 and 1.3 to the protocols already allowed; both ServicePointManager
    // settings are process-wide and apply to later requests too.
    System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
    ImageURL.Trim();
    bool result = false;
    System.Net.HttpWebRequest httpWebRequest = null;
    httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("https://www." + mDanePodstawowe.StronaWWW + "/");
    System.Net.HttpWebResponse httpWebResponse = null;
    try
    {
      // GetResponse throws for a failed connection and for an HTTP error status, so both end in
      // the catch, which writes a console message and returns false.
      httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
    }
    catch
    {
      Console.WriteLine("Błąd połączenia!");
      return false;
    }
    // Aborting the request and closing the response release the connection.
    httpWebRequest.Abort();
    httpWebResponse.Close();
    return result;
  }

  private void mnuAktualizacja_Click(object sender, EventArgs e)
  {
    fAktualizacja fAktualizacja = new fAktualizacja();
    fAktualizacja.ShowDialog();
  }

  private void btDokumenty_Click(object sender, EventArgs e)
  {
    try
    {
      if (mListaDok.IsDisposed)
      {
        mListaDok.Dispose();
        mListaDok = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaDok = new fListaDokumentow();
        mListaDok.MdiParent = this;
        mListaDok.Show();
      }
      // The toolbar route sets TopLevel to false before showing, which mnuListaDok_Click doesn't
      // do.
      mListaDok.TopLevel = false;
      mListaDok.Show();
      mListaDok.Focus();
    }
    catch
    {
      mListaDok = new fListaDokumentow();
      mListaDok.MdiParent = this;
      mListaDok.Show();
    }
  }

  private void Button3_Click(object sender, EventArgs e)
  {
    // The context menu opens 58 pixels below the clicked button's top-left corner, in the button's
    // own coordinates; sender must be a Control or the cast throws.
    Point point = new Point(0, 58);
    conPrzelewy.Show((Control)sender, point);
  }

  private void btTowary_Click(object sender, EventArgs e)
  {
    try
    {
      if (mListaTowarow.IsDisposed)
      {
        mListaTowarow.Dispose();
        mListaTowarow = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaTowarow = new fListaTowarow();
        mListaTowarow.MdiParent = this;
        mListaTowarow.Show();
      }
      mListaTowarow.Show();
      mListaTowarow.Focus();
    }
    catch
    {
      mListaTowarow = new fListaTowarow();
      mListaTowarow.MdiParent = this;
      mListaTowarow.Show();
    }
  }

  private void btKontrahenci_Click(object sender, EventArgs e)
  {
    try
    {
      if (mListaKontrahentow.IsDisposed)
      {
        mListaKontrahentow.Dispose();
        mListaKontrahentow = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaKontrahentow = new fListKontrahentow();
        mListaKontrahentow.MdiParent = this;
        mListaKontrahentow.Show();
      }
      mListaKontrahentow.Show();
      mListaKontrahentow.Focus();
    }
    catch
    {
      mListaKontrahentow = new fListKontrahentow();
      mListaKontrahentow.MdiParent = this;
      mListaKontrahentow.Show();
    }
  }

  private void btZakupy_Click(object sender, EventArgs e)
  {
    try
    {
      // Purchase-document list, kept in mListaDokZak with the same reuse-or-recreate steps.
      if (mListaDokZak.IsDisposed)
      {
        mListaDokZak.Dispose();
        mListaDokZak = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaDokZak = new fListaDokumentowZakupowych();
        mListaDokZak.MdiParent = this;
        mListaDokZak.Show();
      }
      mListaDokZak.Show();
      mListaDokZak.Focus();
    }
    catch
    {
      mListaDokZak = new fListaDokumentowZakupowych();
      mListaDokZak.MdiParent = this;
      mListaDokZak.Show();
    }
  }

  private void menuGw_Click(object sender, EventArgs e)
  {
    try
    {
      if (mListaDokGw.IsDisposed)
      {
        mListaDokGw.Dispose();
        mListaDokGw = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaDokGw = new fListaDokumentowGwarancje();
        mListaDokGw.MdiParent = this;
        mListaDokGw.Show();
      }
      mListaDokGw.Show();
      mListaDokGw.Focus();
    }
    catch
    {
      mListaDokGw = new fListaDokumentowGwarancje();
      mListaDokGw.MdiParent = this;
      mListaDokGw.Show();
    }
  }

  /// <summary>
  /// Shared by MenuItem19 and mnuPojazdyP so the menu and the context menu reuse one vehicle list
  /// form.
  /// </summary>
  private void ListaPojazdow()
  {
    try
    {
      if (mListaPojazdow.IsDisposed)
      {
        mListaPojazdow.Dispose();
        mListaPojazdow = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaPojazdow = new fListaPojazdow();
        mListaPojazdow.MdiParent = this;
        mListaPojazdow.Show();
      }
      mListaPojazdow.Show();
      mListaPojazdow.Focus();
    }
    catch
    {
      mListaPojazdow = new fListaPojazdow();
      mListaPojazdow.MdiParent = this;
      mListaPojazdow.Show();
    }
  }

  private void MenuItem19_Click(object sender, EventArgs e)
  {
    ListaPojazdow();
  }

  private void MenuItem17_Click(object sender, EventArgs e)
  {
    try
    {
      if (mListaHandlowcow.IsDisposed)
      {
        mListaHandlowcow.Dispose();
        mListaHandlowcow = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaHandlowcow = new fListaHandlowcow();
        mListaHandlowcow.MdiParent = this;
        mListaHandlowcow.Show();
      }
      mListaHandlowcow.Show();
      mListaHandlowcow.Focus();
    }
    catch
    {
      mListaHandlowcow = new fListaHandlowcow();
      mListaHandlowcow.MdiParent = this;
      mListaHandlowcow.Show();
    }
  }

  /// <summary>
  /// Shared by MenuItem21 and mnuKosztyP; the field is named after fuel, but it holds an
  /// fListaKosztyEksploatacyjne.
  /// </summary>
  private void ListaPaliwo()
  {
    try
    {
      if (mListaPaliwo.IsDisposed)
      {
        mListaPaliwo.Dispose();
        mListaPaliwo = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaPaliwo = new fListaKosztyEksploatacyjne();
        mListaPaliwo.MdiParent = this;
        mListaPaliwo.Show();
      }
      mListaPaliwo.Show();
      mListaPaliwo.Focus();
    }
    catch
    {
      mListaPaliwo = new fListaKosztyEksploatacyjne();
      mListaPaliwo.MdiParent = this;
      mListaPaliwo.Show();
    }
  }

  private void MenuItem21_Click(object sender, EventArgs e)
  {
    ListaPaliwo();
  }

  /// <summary>
  /// Shared by MenuItem20 and mnuTrasyP.
  /// </summary>
  private void ListaTrasy()
  {
    try
    {
      if (mListaTrasy.IsDisposed)
      {
        mListaTrasy.Dispose();
        mListaTrasy = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaTrasy = new fListaTrasy();
        mListaTrasy.MdiParent = this;
        mListaTrasy.Show();
      }
      mListaTrasy.Show();
      mListaTrasy.Focus();
    }
    catch
    {
      mListaTrasy = new fListaTrasy();
      mListaTrasy.MdiParent = this;
      mListaTrasy.Show();
    }
  }

  private void MenuItem20_Click(object sender, EventArgs e)
  {
    ListaTrasy();
  }

  /// <summary>
  /// Shared by MenuItem22 and mnuKilometrowkaP; the form kept here is fListaEwidencjaPrzebiegu.
  /// </summary>
  private void ListaKilometry()
  {
    try
    {
      if (mListaKilometry.IsDisposed)
      {
        mListaKilometry.Dispose();
        mListaKilometry = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaKilometry = new fListaEwidencjaPrzebiegu();
        mListaKilometry.MdiParent = this;
        mListaKilometry.Show();
      }
      mListaKilometry.Show();
      mListaKilometry.Focus();
    }
    catch
    {
      mListaKilometry = new fListaEwidencjaPrzebiegu();
      mListaKilometry.MdiParent = this;
      mListaKilometry.Show();
    }
  }

  private void MenuItem22_Click(object sender, EventArgs e)
  {
    ListaKilometry();
  }

  /// <summary>
  /// Reached only through ListaFinanse, when the finance list is not allowed.
  /// </summary>
  private void ListaKP()
  {
    try
    {
      if (mListaDokKp.IsDisposed)
      {
        mListaDokKp.Dispose();
        mListaDokKp = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaDokKp = new fListKP();
        mListaDokKp.MdiParent = this;
        mListaDokKp.Show();
      }
      mListaDokKp.Show();
      mListaDokKp.Focus();
    }
    catch
    {
      mListaDokKp = new fListKP();
      mListaDokKp.MdiParent = this;
      mListaDokKp.Show();
    }
  }

  private void ListaFinanse()
  {
    // Both MenuItem24 and btKasa come here, so returning while mnuListaFinanse is disabled makes
    // the toolbar button follow the menu item's state.
    if (!mnuListaFinanse.Enabled)
    {
      return;
    }
    // With PROPLUS equal to 1 and WlaczFinanse set, the finance list opens; otherwise the KP list
    // opens instead, e.g. PROPLUS 0 with WlaczFinanse set still gets ListaKP.
    if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse)
    {
      try
      {
        if (mListaDokFinsnowe.IsDisposed)
        {
          mListaDokFinsnowe.Dispose();
          mListaDokFinsnowe = null;
          GC.Collect();
          GC.WaitForPendingFinalizers();
          mListaDokFinsnowe = new fListaFinanse();
          mListaDokFinsnowe.MdiParent = this;
          mListaDokFinsnowe.Show();
        }
        mListaDokFinsnowe.Show();
        mListaDokFinsnowe.Focus();
      }
      catch
      {
        mListaDokFinsnowe = new fListaFinanse();
        mListaDokFinsnowe.MdiParent = this;
        mListaDokFinsnowe.Show();
      }
    }
    else
    {
      ListaKP();
    }
  }

  private void MenuItem24_Click(object sender, EventArgs e)
  {
    ListaFinanse();
  }

  private void mnuArchiwizacja_Click(object sender, EventArgs e)
  {
    fArchiwum fArchiwum = new fArchiwum();
    fArchiwum.ShowDialog();
  }

  private void menuZakup_Click(object sender, EventArgs e)
  {
    // Miesieczny equal to 1 hands off to cKupFPmiesiec; any other value opens a product page under
    // StronaWWW through the shell.
    if (mDanePodstawowe.Miesieczny == 1)
    {
      cKupFPmiesiec cKupFPmiesiec = new cKupFPmiesiec();
      cKupFPmiesiec.otworzStroneWWWwDomyslnejPrzegladarce();
    }
    else
    {
      Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/produkty,47.html");
    }
  }

  /// <summary>
  /// The FPV, PAR, WDT, FVW, RUP and RAC handlers take the invoice handler's steps but also set
  /// Wywolanie to 0 and skip the MySQL gate.
  /// </summary>
  private void mnuProforma_Click(object sender, EventArgs e)
  {
    int typ = 0;
    cTypDok cTypDok = new cTypDok("FPV");
    typ = cTypDok.id;
    fDokument fDokument = new fDokument
    {
      Wywolanie = 0,
      MdiParent = this,
      Typ = typ
    };
    fDokument.Show();
    fDokument.Focus();
    fDokument.Odpal();
  }

  private void mnuParagon_Click(object sender, EventArgs e)
  {
    int typ = 0;
    cTypDok cTypDok = new cTypDok("PAR");
    typ = cTypDok.id;
    fDokument fDokument = new fDokument
    {
      Wywolanie = 0,
      MdiParent = this,
      Typ = typ
    };
    fDokument.Show();
    fDokument.Focus();
    fDokument.Odpal();
  }

  private void mnuWDT_Click(object sender, EventArgs e)
  {
    int typ = 0;
    cTypDok cTypDok = new cTypDok("WDT");
    typ = cTypDok.id;
    fDokument fDokument = new fDokument
    {
      Wywolanie = 0,
      MdiParent = this,
      Typ = typ
    };
    fDokument.Show();
    fDokument.Focus();
    fDokument.Odpal();
  }

  /// <summary>
  /// Shared by MenuItem29 and BtNoty, so both reuse the same mListaNot form.
  /// </summary>
  private void ListaNot()
  {
    try
    {
      if (mListaNot.IsDisposed)
      {
        mListaNot.Dispose();
        mListaNot = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        mListaNot = new fListaNot();
        mListaNot.MdiParent = this;
        mListaNot.Show();
      }
      mListaNot.Show();
      mListaNot.Focus();
    }
    catch
    {
      mListaNot = new fListaNot();
      mListaNot.MdiParent = this;
      mListaNot.Show();
    }
  }

  private void MenuItem29_Click(object sender, EventArgs e)
  {
    ListaNot();
  }

  private void mnuAktywacja_Click(object sender, EventArgs e)
  {
    fWlacz fWlacz = new fWlacz();
    fWlacz.ShowDialog();
  }

  private void mnuPomoc_Click(object sender, EventArgs e)
  {
    // Process.Start with an address hands it to the shell, which opens it in the default browser.
    Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/pomoc/index.html");
  }

  private void mnuFaktwwalucie_Click(object sender, EventArgs e)
  {
    int typ = 0;
    cTypDok cTypDok = new cTypDok("FVW");
    typ = cTypDok.id;
    fDokument fDokument = new fDokument
    {
      Wywolanie = 0,
      MdiParent = this,
      Typ = typ
    };
    fDokument.Show();
    fDokument.Focus();
    fDokument.Odpal();
  }

  private void menuRachunekUproszczony_Click(object sender, EventArgs e)
  {
    int typ = 0;
    cTypDok cTypDok = new cTypDok("RUP");
    typ = cTypDok.id;
    fDokument fDokument = new fDokument
    {
      Wywolanie = 0,
      MdiParent = this,
      Typ = typ
    };
    fDokument.Show();
    fDokument.Focus();
    fDokument.Odpal();
  }

  private void menuRachunek_Click(object sender, EventArgs e)
  {
    cTypDok cTypDok = new cTypDok("RAC");
    int typ = cTypDok.id;
    fDokument fDokument = new fDokument
    {
      Wywolanie = 0,
      MdiParent = this,
      Typ = typ
    };
    fDokument.Show();
    fDokument.Focus();
    fDokument.Odpal();
  }

  private void btKasa_Click(object sender, EventArgs e)
  {
    ListaFinanse();
  }

  private void BtNoty_Click(object sender, EventArgs e)
  {
    ListaNot();
  }

  private void mnuPojazdyP_Click(object sender, EventArgs e)
  {
    ListaPojazdow();
  }

  private void mnuTrasyP_Click(object sender, EventArgs e)
  {
    ListaTrasy();
  }

  private void mnuKosztyP_Click(object sender, EventArgs e)
  {
    ListaPaliwo();
  }

  private void mnuKilometrowkaP_Click(object sender, EventArgs e)
  {
    ListaKilometry();
  }

  private void btKilometrowka_Click(object sender, EventArgs e)
  {
    Point point = new Point(0, 58);
    // Same placement rule as Button3_Click: 58 pixels below the clicked button's top-left corner.
    conKilometrowka.Show((Control)sender, point);
  }

  private void btDokumenty_MouseDown(object sender, MouseEventArgs e)
  {
    // Pressing swaps in icon_sprzedaz2 and btDokumenty_MouseUp restores icon_sprzedaz, so the
    // button looks pressed while the mouse button is held down.
    btDokumenty.Image = cFunkcje.Icona("icon_sprzedaz2");
  }

  private void btDokumenty_MouseUp(object sender, MouseEventArgs e)
  {
    btDokumenty.Image = cFunkcje.Icona("icon_sprzedaz");
  }
}
