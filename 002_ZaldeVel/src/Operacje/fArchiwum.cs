using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Devart.Data.MySql;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Archiwizacja bazy danych: w MySQL zrzut bazy (SQL) do wybranego pliku .dmp, w Access kopia pliku
    /// .mdb w folderze archiwum. Otwarte przy zamykaniu programu (zamykanieProgramu) archiwizuje od razu
    /// i zamyka się, a program zamyka się dalej.
    /// </summary>
    internal class fArchiwum : Form
    {
        private Label lblOpis;
        private Button btArchiwizuj;
        private Button btZamknij;

        /// <summary>Okno otwarte przy zamykaniu programu: archiwizacja rusza sama, potem okno się zamyka.</summary>
        internal bool zamykanieProgramu;

        public fArchiwum()
        {
            this.InitializeComponent();
        }

        private void fArchiwum_Shown(object sender, EventArgs e)
        {
            if (this.zamykanieProgramu)
            {
                this.btArchiwizuj.PerformClick();
            }
        }

        private void btArchiwizuj_Click(object sender, EventArgs e)
        {
            this.btArchiwizuj.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            if (mDanePodstawowe.MySql == 1)
            {
                mDanePodstawowe.mDB.MysqlBackup();
            }
            else
            {
                // KompaktMDB zamyka bazę, kopiuje plik .mdb do folderu archiwum, kompaktuje go i otwiera ponownie.
                mDanePodstawowe.mDB.KompaktMDB();
                cFunkcje.OknoWiadomosciInformacyjne("Kopia bazy danych została zapisana w folderze:\n" + Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "archiwum"));
            }
            Cursor.Current = Cursors.Default;
            this.Close();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Zapisuje zrzut bazy MySQL do pliku wybranego w oknie zapisu: dla każdej tabeli DROP/CREATE TABLE
        /// (z SHOW CREATE TABLE) i INSERT każdego wiersza. Plik odtwarza bazę, np. w kliencie mysql.
        /// </summary>
        internal static void MysqlBackup(MySqlConnection polaczenie, SaveFileDialog saveFileDialog)
        {
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                polaczenie.Open();
                using (StreamWriter plik = new StreamWriter(saveFileDialog.FileName, false, new UTF8Encoding(false)))
                {
                    plik.WriteLine("SET NAMES utf8mb4;");
                    plik.WriteLine("SET FOREIGN_KEY_CHECKS = 0;");
                    foreach (DataRow tabela in Zapytanie(polaczenie, "SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'").Rows)
                    {
                        string nazwa = "`" + tabela[0].ToString().Replace("`", "``") + "`";
                        plik.WriteLine();
                        plik.WriteLine("DROP TABLE IF EXISTS " + nazwa + ";");
                        plik.WriteLine(Zapytanie(polaczenie, "SHOW CREATE TABLE " + nazwa).Rows[0][1] + ";");
                        foreach (DataRow wiersz in Zapytanie(polaczenie, "SELECT * FROM " + nazwa).Rows)
                        {
                            plik.WriteLine("INSERT INTO " + nazwa + " VALUES (" + string.Join(", ", wiersz.ItemArray.Select(WartoscSql)) + ");");
                        }
                    }
                    plik.WriteLine();
                    plik.WriteLine("SET FOREIGN_KEY_CHECKS = 1;");
                }
                cFunkcje.OknoWiadomosciInformacyjne("Kopia bazy danych została zapisana w pliku:\n" + saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie udało się wykonać kopii bazy danych.\n" + ex.Message);
            }
            finally
            {
                polaczenie.Close();
            }
        }

        private static DataTable Zapytanie(MySqlConnection polaczenie, string sql)
        {
            DataTable dt = new DataTable();
            new MySqlDataAdapter(sql, polaczenie).Fill(dt);
            return dt;
        }

        /// <summary>Wartość pola jako literał SQL.</summary>
        private static string WartoscSql(object wartosc)
        {
            switch (wartosc)
            {
                case null:
                case DBNull _:
                    return "NULL";
                case bool b:
                    return b ? "1" : "0";
                case double d:
                    return d.ToString("R", CultureInfo.InvariantCulture);
                case float f:
                    return f.ToString("R", CultureInfo.InvariantCulture);
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _: case long _: case ulong _: case decimal _:
                    return Convert.ToString(wartosc, CultureInfo.InvariantCulture);
                case DateTime data:
                    return "'" + data.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case TimeSpan czas:
                    return "'" + (czas < TimeSpan.Zero ? "-" : "") + ((int)Math.Abs(czas.TotalHours)).ToString(CultureInfo.InvariantCulture) + czas.ToString(@"\:mm\:ss\.ffffff", CultureInfo.InvariantCulture) + "'";
                case byte[] bajty:
                    return "X'" + string.Concat(bajty.Select(x => x.ToString("X2"))) + "'";
                default:
                    StringBuilder tekst = new StringBuilder("'");
                    foreach (char z in Convert.ToString(wartosc, CultureInfo.InvariantCulture))
                    {
                        switch (z)
                        {
                            case '\\': tekst.Append(@"\\"); break;
                            case '\'': tekst.Append(@"\'"); break;
                            case '\0': tekst.Append(@"\0"); break;
                            case '\n': tekst.Append(@"\n"); break;
                            case '\r': tekst.Append(@"\r"); break;
                            case '\x1a': tekst.Append(@"\Z"); break;
                            default: tekst.Append(z); break;
                        }
                    }
                    return tekst.Append("'").ToString();
            }
        }

        private void InitializeComponent()
        {
            this.lblOpis = new Label();
            this.btArchiwizuj = new Button();
            this.btZamknij = new Button();
            this.SuspendLayout();
            // 
            // lblOpis
            // 
            this.lblOpis.Location = new System.Drawing.Point(12, 12);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(360, 48);
            this.lblOpis.Text = "Archiwizacja zapisuje kopię bazy danych w folderze archiwum programu.";
            // 
            // btArchiwizuj
            // 
            this.btArchiwizuj.Location = new System.Drawing.Point(156, 72);
            this.btArchiwizuj.Name = "btArchiwizuj";
            this.btArchiwizuj.Size = new System.Drawing.Size(120, 28);
            this.btArchiwizuj.Text = "Archiwizuj";
            this.btArchiwizuj.Click += new EventHandler(this.btArchiwizuj_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(282, 72);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(90, 28);
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new EventHandler(this.btZamknij_Click);
            // 
            // fArchiwum
            // 
            this.AcceptButton = this.btArchiwizuj;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(384, 112);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.btArchiwizuj);
            this.Controls.Add(this.btZamknij);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fArchiwum";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Archiwizacja";
            this.Shown += new EventHandler(this.fArchiwum_Shown);
            this.ResumeLayout(false);
        }
    }
}
