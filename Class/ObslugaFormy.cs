/*
 * Saves and restores a form's position, size and maximized state through
 * mDanePodstawowe.oSettings, always passing mDanePodstawowe.idUzytkownik with each key.
 * ZapisaniePozycjiListy and OdczytaniePozycjiListy choose one of two key sets. An MDI child uses
 * left/top/height/width plus the shared maxChild flag, and any other form uses
 * leftokno/topokno/heightokno/widthokno. Saving writes the keys and then calls SaveWriter. Reading
 * applies a stored value only when it passes a lower-bound check, and for non-MDI forms it then
 * lets CzyJestWOknie pull a window that landed off screen back onto one. Save and read only meet
 * when both use the same nazwaFormy.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZaldeVel.Class
{
    class ObslugaFormy
    {
        /// <summary>
        /// The form whose Bounds, WindowState and MdiParent are read when saving and changed when
        /// reading.
        /// </summary>
        Form forma;
        /// <summary>
        /// Appended to each per-form key, e.g. "left" + "Faktury" gives "leftFaktury", so
        /// differently named forms keep separate values; maxChild and max get no suffix and are
        /// shared.
        /// </summary>
        private string nazwaFormy;
        
        public ObslugaFormy(Form forma, string nazwaFormy)
        {
            this.forma = forma;
            this.nazwaFormy = nazwaFormy;
        }

        public void ZapisaniePozycjiListy()
        {
            // The key set is chosen from MdiParent at call time, so a form saved before its MDI
            // parent is set falls into the windowed set and later reads will not find it under the
            // MDI keys.
            if (forma.MdiParent != null)
            {
                ZapiszPozycji();
            }
            else
            {
                ZapiszPozycjiListyJakoOkno();
            }
        }
           
        public void ZapiszPozycji()           
        {
            // Position and size are written only in the Normal state, so a maximized or minimized
            // MDI child keeps whatever was saved the last time it was normal.
            if (forma.WindowState == FormWindowState.Normal) // nie zapamietuje pozycji jak max - ale dobrze odczytuje
            {
                mDanePodstawowe.oSettings.Zapisz("left"+nazwaFormy, forma.Left, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("top"+ nazwaFormy, forma.Top, mDanePodstawowe.idUzytkownik);
                // For fixed tool windows and fixed dialogs only the position is stored, and
                // OdczytaniePozycji skips size for the same two styles, so those forms keep the
                // size they are created with.
                if (forma.FormBorderStyle != FormBorderStyle.FixedToolWindow && forma.FormBorderStyle != FormBorderStyle.FixedDialog)
                {
                    mDanePodstawowe.oSettings.Zapisz("height" +nazwaFormy, forma.Height, mDanePodstawowe.idUzytkownik);
                    mDanePodstawowe.oSettings.Zapisz("width" + nazwaFormy, forma.Width, mDanePodstawowe.idUzytkownik);
                }
                    // jesli okno typu narzedziowego powinno byc rozmiar juz ustalony, jesli nie okno 
                //jest maksymalne to rozmiar jest zero -. nie nalezy go ustawiac ani zmieniac
                //jesli nie narzedziowe to ustawienie zapisywanej wartosci za kazdym razem ma sens 



                // sprawdza czy jest to okno podrzedne MDI
                if (forma.MdiParent != null)
                {
                    // maxChild has no nazwaFormy suffix, so it is one flag for every MDI child:
                    // whichever child saved last decides whether the next first child opens
                    // maximized.
                    mDanePodstawowe.oSettings.Zapisz("maxChild",0, mDanePodstawowe.idUzytkownik);
                }
            }
            else
            {
                if (forma.WindowState == FormWindowState.Maximized && forma.MdiParent != null)
                {
                    // A minimized MDI child matches neither branch, so maxChild keeps its earlier
                    // value.
                    mDanePodstawowe.oSettings.Zapisz("maxChild", 1, mDanePodstawowe.idUzytkownik);
                }
            } 
            // Only reached for a non-MDI form when ZapiszPozycji is called directly, because
            // ZapisaniePozycjiListy sends such forms to ZapiszPozycjiListyJakoOkno.
            if (!forma.IsMdiChild) // okno nie jest w innym oknie
            {                  
                if (forma.WindowState == FormWindowState.Maximized)
                {                    
                    mDanePodstawowe.oSettings.Zapisz("max", 1, mDanePodstawowe.idUzytkownik);
                }
                else
                {
                    mDanePodstawowe.oSettings.Zapisz("max", 0, mDanePodstawowe.idUzytkownik);
                }
            }
                       
            // Runs after every Zapisz of this pass, even when a minimized MDI child wrote no key
            // at all.
            mDanePodstawowe.oSettings.SaveWriter();
        }

        /// <summary>
        /// Writes the normal bounds in every window state, including maximized and minimized, unlike
        /// ZapiszPozycji.
        /// </summary>
        private void ZapiszPozycjiListyJakoOkno()
        {
            // Because these are normal-state bounds, a window closed maximized reopens at its
            // earlier normal size; the maximized state itself is not part of this key set.
            Rectangle granice = forma.WindowState == FormWindowState.Normal ? forma.Bounds : forma.RestoreBounds;
            mDanePodstawowe.oSettings.Zapisz("leftokno" + nazwaFormy, granice.Left, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.oSettings.Zapisz("topokno" + nazwaFormy, granice.Top, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("heightokno" + nazwaFormy, granice.Height, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("widthokno" + nazwaFormy, granice.Width, mDanePodstawowe.idUzytkownik);

              mDanePodstawowe.oSettings.SaveWriter();
        }
        /// <summary>
        /// Must see the same MdiParent state as when the form was saved, or it reads the other key
        /// set and finds nothing.
        /// </summary>
        public void OdczytaniePozycjiListy()
        {
            if (forma.MdiParent != null)
            {
                OdczytaniePozycji();
            }
            else
            {
                OdczytaniePozycjiFormyJakoOkno();
            }


        }

        private void OdczytanieCzyOknoJestMaksymilizowane()
        {
            forma.Icon = Properties.Resources.a2;
            if (forma.MdiParent != null)
            {
                int maks = 0;
                // Only a stored 1 leads to maximizing; a missing, zero or negative value leaves
                // maks at 0.
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("maxChild", mDanePodstawowe.idUzytkownik) > 0)
                {
                    maks = mDanePodstawowe.oSettings.CzyJestCalkowita("maxChild", mDanePodstawowe.idUzytkownik);
                
                }

                // na maksa otwiera sie tylko pierwsze okno MDI
                if (maks == 1)
                {
                    if (mDanePodstawowe._MDI.ActiveMdiChild == null) // maksymalizuje tylko jezeli nie ma innego otwartego okna
                    {
                        forma.WindowState = FormWindowState.Maximized;
                    }
                }
            }

        }

        /// <summary>
        /// Maximizing is decided before size and position are applied. Each value is used only when
        /// above zero, so a stored 0 or a negative left or top is ignored and the form keeps its
        /// current value.
        /// </summary>
        public void OdczytaniePozycji()
        {
            forma.Icon = Properties.Resources.a2;
            OdczytanieCzyOknoJestMaksymilizowane();
            if (forma.FormBorderStyle != FormBorderStyle.FixedToolWindow && forma.FormBorderStyle != FormBorderStyle.FixedDialog)
            {
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("height" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                {
                    forma.Height = mDanePodstawowe.oSettings.CzyJestCalkowita("height" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("width" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                {
                    forma.Width = mDanePodstawowe.oSettings.CzyJestCalkowita("width" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
            }
            // Example: a stored left of -20 fails the check and Left stays unchanged; a stored 150
            // sets Left to 150.
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("left" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                    forma.Left = mDanePodstawowe.oSettings.CzyJestCalkowita("left" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("top" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Top = mDanePodstawowe.oSettings.CzyJestCalkowita("top" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
        }

        private void OdczytaniePozycjiFormyJakoOkno()
        {
            // Left uses -9 as the threshold instead of 0, so any stored left from -8 upward,
            // including 0, is applied; top, height and width still need a value above zero.
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("leftokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > (-9))
            {
                forma.Left = mDanePodstawowe.oSettings.CzyJestCalkowita("leftokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("topokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Top = mDanePodstawowe.oSettings.CzyJestCalkowita("topokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("heightokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                    forma.Height = mDanePodstawowe.oSettings.CzyJestCalkowita("heightokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("widthokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                    forma.Width = mDanePodstawowe.oSettings.CzyJestCalkowita("widthokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            // Runs after all four values are set, so the off-screen check sees the restored
            // location and size.
            CzyJestWOknie();
        }

        /// <summary>
        /// Runs only when the plain "left" key or the "leftokno" key exists for this form.
        /// </summary>
        public void CzyJestWOknie()
        {
            // CzyJest is compared with null, so this tests whether a key exists at all, not its
            // value; a form never saved keeps its start position untouched.
            if (mDanePodstawowe.oSettings.CzyJest("left" + nazwaFormy, mDanePodstawowe.idUzytkownik) != null
                || mDanePodstawowe.oSettings.CzyJest("leftokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) != null)
            {
                if (this.forma.MdiParent != null) {
                    // Kwalifikacja: okno nie za lewa/gorna krawedzia?
                    if (this.forma.Top < 0) {
                        this.forma.Top = 0;
                    }
                    if (this.forma.Left < 0) {
                        this.forma.Left = 0;
                    }
                    // Kwalifikacja: okno nie poza dolna/prawa krawedzia?
                    SprzedzenieCzyOknoJestPozaWidokiem();
                }
                else {
                    // Dla okien nie-MDI: co najmniej 8 pikseli okna ma byc widocznych
                    // na ktoryms z ekranow, inaczej okno trafia na srodek ekranu.
                    int szerEkranu = 0;
                    // Width is the sum of all screen widths and height is the tallest screen, so
                    // the screens are treated as one strip starting at 0; 1920x1080 plus 1280x1024
                    // gives a 3200 by 1080 test area.
                    int wysEkranuMax = 0;
                    foreach (Screen testScreen in Screen.AllScreens) {
                        szerEkranu = szerEkranu + testScreen.Bounds.Width;
                        wysEkranuMax = Math.Max(wysEkranuMax, testScreen.Bounds.Height);
                    }
                    // With that area, a form at X = 3195 gives 3203 > 3200 and is moved, while X =
                    // -5 gives 3 and passes. A screen placed left of or above the primary has
                    // negative coordinates, so a window there fails the first two tests.
                    if ((this.forma.Location.X+8 < 0) || (this.forma.Location.Y + 8 < 0) || (this.forma.Location.X+8 > szerEkranu) || (this.forma.Location.Y+8 > wysEkranuMax)) {
                        // Okno do srodka ekranu. Uzywamy standardowej kalkulacji srodka.                          
                        this.forma.StartPosition = FormStartPosition.WindowsDefaultLocation;
                        // Checks again against each screen's working area and may leave the
                        // location as it is.
                        UstalenieOknaNaSrodkuEkranu();
                    }
                }
            }
        }

        private void SprzedzenieCzyOknoJestPozaWidokiem()
        {
            // Only a left or top at or beyond the ParentForm client edge is reset: with a
            // 1200-wide client, Left 1250 becomes 0 while Left 1100 stays, even if part of the
            // form is hidden.
            Size pxl = forma.ParentForm.ClientRectangle.Size;
            if (forma.Left >= pxl.Width)
            {
                forma.Left = 0;
            }
            if (forma.Top >= pxl.Height)
            {
                forma.Top = 0;
            }       
        }

        private void UstalenieOknaNaSrodkuEkranu()
        {            
            foreach (Screen testScreen in Screen.AllScreens)
            {
                Rectangle FormRectangle = new Rectangle(forma.Left, forma.Top, forma.Width, forma.Height);
                Rectangle screenRectangle = testScreen.WorkingArea;
                // A form that fits wholly inside any one screen's working area is left where it
                // is; one straddling two screens fits neither and is centred.
                if (screenRectangle.Contains(FormRectangle))
                {
                    //If it is, return
                    return;
                } 
            }
            // Else ustal srodek na ekranie                      
            Rectangle workingRectangle = Screen.FromControl(forma).WorkingArea;
         
            // Centres on the screen Screen.FromControl picks, clamped to its working area's
            // top-left. For a 1920x1040 area at 0,0 and an 800x600 form this gives X = 560, Y =
            // 220; a form 2000 wide gets X = max(0, -40) = 0.
            forma.Location = new Point()
            {
                X = Math.Max(workingRectangle.X, workingRectangle.X + (workingRectangle.Width - forma.Width) / 2),
                Y = Math.Max(workingRectangle.Y, workingRectangle.Y + (workingRectangle.Height - forma.Height) / 2)
            };           
            return;
        }
    }
}                                            
