/*
 * Turns a ComboBox into a multi-select list: opening it swaps the native drop-down for a
 * ToolStripDropDown hosting a CheckedListBox refilled from Items. The checked state lives in
 * zaznaczone, not in the CheckedListBox, so it survives each refill; both the user's clicks and
 * SetItemChecked update it and then rewrite Text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Lista rozwijana z zaznaczanymi pozycjami (np. konta bankowe na dokumencie). Po rozwinięciu
    /// pokazuje pozycje z Items jako listę z polami wyboru; w polu widać zaznaczone pozycje
    /// rozdzielone ValueSeparator.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        /// <summary>
        /// Checked entries of Items, matched by Equals; removing before each Add keeps one copy per
        /// value.
        /// </summary>
        private readonly List<object> zaznaczone = new List<object>();
        private readonly CheckedListBox lista = new CheckedListBox();
        private readonly ToolStripDropDown rozwijana = new ToolStripDropDown();
        /// <summary>
        /// True while OnDropDown refills lista, so Lista_ItemCheck ignores those events.
        /// </summary>
        private bool wypelnianie;

        public CheckedComboBox()
        {
            lista.BorderStyle = BorderStyle.None;
            lista.ItemCheck += Lista_ItemCheck;
            rozwijana.Padding = Padding.Empty;
            rozwijana.Items.Add(new ToolStripControlHost(lista) { Padding = Padding.Empty, AutoSize = false });
        }

        public bool CheckOnClick
        {
            get { return lista.CheckOnClick; }
            set { lista.CheckOnClick = value; }
        }

        public string ValueSeparator { get; set; } = ", ";

        /// <summary>Zaznaczone pozycje w kolejności Items.</summary>
        public List<object> CheckedItems
        {
            get
            {
                var wynik = new List<object>();
                foreach (object pozycja in Items)
                    if (zaznaczone.Contains(pozycja))
                        wynik.Add(pozycja);
                return wynik;
            }
        }

        public bool GetItemChecked(int index)
        {
            return zaznaczone.Contains(Items[index]);
        }

        public void SetItemChecked(int index, bool zaznacz)
        {
            object pozycja = Items[index];
            zaznaczone.Remove(pozycja);
            if (zaznacz)
                zaznaczone.Add(pozycja);
            // lista mirrors Items only while shown; when closed it is refilled on the next
            // drop-down anyway.
            if (rozwijana.Visible && index < lista.Items.Count)
                lista.SetItemChecked(index, zaznacz);
            PokazZaznaczone();
        }

        private void PokazZaznaczone()
        {
            var teksty = new List<string>();
            foreach (object pozycja in CheckedItems)
                teksty.Add(GetItemText(pozycja));
            // Empty when nothing is checked; a new ValueSeparator shows only after the next change
            // of checks.
            Text = string.Join(ValueSeparator, teksty);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            wypelnianie = true;
            lista.Items.Clear();
            foreach (object pozycja in Items)
                lista.Items.Add(GetItemText(pozycja), zaznaczone.Contains(pozycja));
            wypelnianie = false;
            // Rows are Items.Count clamped to 1..MaxDropDownItems, plus 4 pixels; e.g. 12 items,
            // MaxDropDownItems 8 and ItemHeight 15 give 8*15+4 = 124, and no items still give one
            // row.
            lista.Size = new System.Drawing.Size(Width, Math.Max(1, Math.Min(Items.Count, MaxDropDownItems)) * lista.ItemHeight + 4);
            rozwijana.Items[0].Size = lista.Size;
            // Deferred until the native drop-down has opened; it is then closed and the checked
            // list is shown just below the control.
            BeginInvoke((Action)(() =>
            {
                DroppedDown = false;
                rozwijana.Show(this, 0, Height);
            }));
        }

        private void Lista_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (wypelnianie)
                return;
            // e.Index matches Items because lista was filled from Items in the same order.
            object pozycja = Items[e.Index];
            zaznaczone.Remove(pozycja);
            // NewValue is the state about to be applied; the list's own checked state has not
            // changed yet.
            if (e.NewValue == CheckState.Checked)
                zaznaczone.Add(pozycja);
            PokazZaznaczone();
        }
    }

    /// <summary>Pozycja CheckedComboBox: nazwa do wyświetlenia i wartość (np. id banku).</summary>
    public class CCBoxItem
    {
        public CCBoxItem(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public int Value { get; set; }

        /// <summary>
        /// Without a DisplayMember GetItemText falls back to ToString, so the box shows Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
