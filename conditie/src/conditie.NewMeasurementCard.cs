/*
 * Builds filter text from user conditions and adds measurement cards to the detail list.
 * ParseCondition reads a condition string and picks the comparison by the first marker it finds.
 * It returns one or more clauses for the given column, with plain numbers left bare and other text
 * passed through EscapeSeparator. AddMeasurement works out the object and subobject codes for the
 * focused detail row and numbers the new card one above the highest existing number. It shows the
 * meetkaart dialog and, on OK, inserts the new row into DetailListView. When the card is active,
 * it also updates objectList and clears the active mark from the other rows with the same key.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        /// <summary>
        /// The markers are tested in a fixed order and the first one found wins, so a condition
        /// holding several markers is handled by the earliest matching branch. A null condition
        /// throws on the first IndexOf.
        /// </summary>
        private string ParseCondition(string column, string condition)
        {
            string result = "";
            // The cau(23353) marker is handled after this whole block, which returns early. It is
            // still tested first, so it takes precedence over every marker below.
            if (condition.IndexOf(StringTable.cau(23353)) < 0)
            {
                if (condition.IndexOf(StringTable.cau(23339)) > -1)
                {
                    int position = condition.IndexOf(StringTable.cau(23339));
                    // Whether IsNumber accepts the text decides the form of the clause. A numeric
                    // value is appended bare. Any other value goes through EscapeSeparator and is
                    // followed by cau(4957).
                    bool numeric = IsNumber(condition.Substring(position + 2).Trim());
                    if (numeric == true)
                        result += StringTable.cau(14606) + column + StringTable.cau(23510) + condition.Substring(position + 2).Trim();
                    else
                        result += StringTable.cau(14606) + column + StringTable.cau(23507) + EscapeSeparator(condition.Substring(position + 2).Trim()) + StringTable.cau(4957);
                }
                else
    if (condition.IndexOf(StringTable.cau(23517)) > -1)
                {
                    int position = condition.IndexOf(StringTable.cau(23517));
                    bool numeric = IsNumber(condition.Substring(position + 2).Trim());
                    if (numeric == true)
                        result += StringTable.cau(14606) + column + StringTable.cau(23512) + condition.Substring(position + 2).Trim();
                    else
                        result += StringTable.cau(14606) + column + StringTable.cau(23493) + EscapeSeparator(condition.Substring(position + 2).Trim()) + StringTable.cau(4957);
                }
                else
    if (condition.IndexOf(StringTable.cau(23503)) > -1)
                {
                    int position = condition.IndexOf(StringTable.cau(23503));
                    // From here on the value is read from one character past the match instead of
                    // two, so these markers are treated as one character long.
                    bool numeric = IsNumber(condition.Substring(position + 1).Trim());
                    if (numeric == true)
                        result += StringTable.cau(14606) + column + StringTable.cau(23501) + condition.Substring(position + 1).Trim();
                    else
                        result += StringTable.cau(14606) + column + StringTable.cau(14649) + EscapeSeparator(condition.Substring(position + 1).Trim()) + StringTable.cau(4957);
                }
                else
    if (condition.IndexOf(StringTable.cau(23497)) > -1)
                {
                    int position = condition.IndexOf(StringTable.cau(23497));
                    bool numeric = IsNumber(condition.Substring(position + 1).Trim());
                    if (numeric == true)
                        result += StringTable.cau(14606) + column + StringTable.cau(23543) + condition.Substring(position + 1).Trim();
                    else
                        result += StringTable.cau(14606) + column + StringTable.cau(14626) + EscapeSeparator(condition.Substring(position + 1).Trim()) + StringTable.cau(4957);
                }
                else
    if (condition.IndexOf(StringTable.cau(22207)) > -1)
                {
                    int position = condition.IndexOf(StringTable.cau(22207));
                    bool numeric = IsNumber(condition.Substring(position + 1).Trim());
                    if (numeric == true)
                        result += StringTable.cau(14606) + column + StringTable.cau(23539) + condition.Substring(position + 1).Trim();
                    else
                        result += StringTable.cau(14606) + column + StringTable.cau(14808) + EscapeSeparator(condition.Substring(position + 1).Trim()) + StringTable.cau(4957);
                }
                else
    if (condition.IndexOf(StringTable.cau(15124)) > -1)
                    result += StringTable.cau(14606) + column + StringTable.cau(14642) + EscapeSeparator(condition) + StringTable.cau(4957);
                else
    if (condition.IndexOf(StringTable.cau(22823)) > -1)
                    result += StringTable.cau(14606) + column + StringTable.cau(14642) + EscapeSeparator(condition) + StringTable.cau(4957);
                else
    if (condition.IndexOf(StringTable.cau(4024)) > -1)
                {
                    int position = condition.IndexOf(StringTable.cau(4024));
                    // The range is split at the marker. It is numeric only if both sides pass
                    // IsNumber; otherwise both sides are treated as text.
                    bool numeric = IsNumber(condition.Substring(0, position).Trim());
                    if (numeric == true)
                        numeric = IsNumber(condition.Substring(position + 1).Trim());
                    if (numeric == true)
                    {
                        // The lower bound uses the same operator as the cau(23353) branch and the
                        // upper bound the same as the cau(23339) branch, giving two clauses that
                        // both start with cau(14606).
                        result += StringTable.cau(14606) + column + StringTable.cau(23332) + condition.Substring(0, position).Trim();
                        result += StringTable.cau(14606) + column + StringTable.cau(23510) + condition.Substring(position + 1).Trim();
                    }
                    else
                    {
                        result += StringTable.cau(14606) + column + StringTable.cau(23329) + EscapeSeparator(condition.Substring(0, position).Trim()) + StringTable.cau(4957);
                        result += StringTable.cau(14606) + column + StringTable.cau(23507) + EscapeSeparator(condition.Substring(position + 1).Trim()) + StringTable.cau(4957);
                    }
                }
                else
    if (condition.IndexOf(StringTable.cau(12935)) > -1)
                {
                    // Each value before a separator gives a clause with operator cau(14808). Only
                    // the first clause starts with cau(14606) and the rest start with cau(23551).
                    // For example, three values separated twice loop twice and get their third
                    // clause after the loop.
                    string remainder = condition;
                    while (remainder.IndexOf(StringTable.cau(12935)) > -1)
                    {
                        int position = remainder.IndexOf(StringTable.cau(12935));
                        // The remainder equals the full condition only on the first pass, because
                        // every later pass has already been shortened.
                        if (remainder == condition)
                            result += StringTable.cau(14606) + column + StringTable.cau(14808) + EscapeSeparator(remainder.Substring(0, position)) + StringTable.cau(4957);
                        else
                            result += StringTable.cau(23551) + column + StringTable.cau(14808) + EscapeSeparator(remainder.Substring(0, position)) + StringTable.cau(4957);
                        // Cutting one character past the match treats the separator as one
                        // character long.
                        remainder = remainder.Substring(position + 1);
                    }
                    result += StringTable.cau(23551) + column + StringTable.cau(14808) + EscapeSeparator(remainder) + StringTable.cau(4957);
                }
                else
                    result += StringTable.cau(14606) + column + StringTable.cau(14808) + EscapeSeparator(condition) + StringTable.cau(4957);
                return result;
            }
            int operatorIndex = condition.IndexOf(StringTable.cau(23353));
            bool isNumeric = IsNumber(condition.Substring(operatorIndex + 2).Trim());
            if (isNumeric == true)
                result += StringTable.cau(14606) + column + StringTable.cau(23332) + condition.Substring(operatorIndex + 2).Trim();
            else
                result += StringTable.cau(14606) + column + StringTable.cau(23329) + EscapeSeparator(condition.Substring(operatorIndex + 2).Trim()) + StringTable.cau(4957);
            return result;
        }
        private void AddMeasurement(object sender, System.EventArgs e)
        {
            // Nothing happens without a focused detail row.
            if (DetailListView.FocusedItem == null)
                return;
            string key = "";
            string selection = "";
            string objectCode;
            string subObjectCode;
            // Row 0 is never used as a measurement row; the loops below start at 1 and inserts are
            // pushed past it. With at most one row, the codes come from SelectionLabel.Tag.
            if (DetailListView.Items.Count > 1)
            {
                key = DetailListView.FocusedItem.SubItems[1].Text;
                selection = DetailListView.FocusedItem.SubItems[0].Text;
                string[] keyParts = key.Split('|');
                // A key without a '|' has no second part, so keyParts[1] throws and the catch
                // rebuilds the codes and key from SelectionLabel.Tag, split at ':'.
                try
                {
                    objectCode = keyParts[0].ToString();
                    subObjectCode = keyParts[1].ToString();
                }
                catch
                {
                    string[] tagParts = SelectionLabel.Tag.ToString().Split(':');
                    objectCode = tagParts[0].ToString().Trim();
                    subObjectCode = tagParts[1].ToString().Trim();
                    key = objectCode + StringTable.cau(12935) + subObjectCode;
                }
            }
            else
            {
                string[] tagParts = SelectionLabel.Tag.ToString().Split(':');
                objectCode = tagParts[0].ToString().Trim();
                subObjectCode = tagParts[1].ToString().Trim();
                key = objectCode + StringTable.cau(12935) + subObjectCode;
            }
            // The first pass only counts the rows with this key so that the numbers array can be
            // sized exactly for the second pass.
            int count = 0;
            for (int index = 1; index < DetailListView.Items.Count; index++)
            {
                if (DetailListView.Items[index].SubItems[1].Text == key)
                    count++;
            }
            string[] numbers = new string[count];
            int maxNumber = 0;
            count = 0;
            for (int index = 1; index < DetailListView.Items.Count; index++)
            {
                if (DetailListView.Items[index].SubItems[1].Text == key)
                {
                    numbers[count] = DetailListView.Items[index].Text;
                    count++;
                    try
                    {
                        // Row text that does not parse as an int is still listed in numbers but is
                        // ignored for the maximum.
                        if (int.Parse(DetailListView.Items[index].Text) > maxNumber)
                            maxNumber = int.Parse(DetailListView.Items[index].Text);
                    }
                    catch
                    {
                    }
                }
            }
            // Example: existing numbers 3, 7 and a non-numeric one give maxNumber 7, so the card
            // gets 8; with no rows for the key it gets 1.
            meetkaart card = new meetkaart();
            card.sMeetNo = numbers;
            card.sObjectC = objectCode;
            card.sSobjectC = subObjectCode;
            // The view is filtered by cau(23544) and sorted by cau(4411), and Find searches that
            // sort key. If no row matches, the name on the card is left unset.
            var view = new DataView(dataSet.Tables[0], StringTable.cau(23544), StringTable.cau(4411), DataViewRowState.CurrentRows);
            int found = view.Find(objectCode);
            if (found > -1)
                card.sObjectN = view[found][StringTable.cau(4874)].ToString();
            view.Dispose();
            view = new DataView(dataSet.Tables[0], StringTable.cau(8734), StringTable.cau(4411), DataViewRowState.CurrentRows);
            found = view.Find(subObjectCode);
            if (found > -1)
                card.sSobjectN = view[found][StringTable.cau(5141)].ToString();
            view.Dispose();
            maxNumber++;
            card.sMeetNr = maxNumber.ToString();
            card.sConnection = connectionString;
            card.sDecimal = sDecimal;
            card.sDateFor = sDateFor;
            card.sSelMk = selection;
            card.sKlant = clientName;
            card.sDefGebrek = DefaultDefect;
            // ShowDialog blocks until the card closes. Its result is read from bOk and the other
            // card fields afterwards.
            card.ShowDialog();
            if (card.bOk == true)
            {
                if (card.sActief == StringTable.cau(15492))
                {
                    int objectIndex = -1;
                    for (int index = 0; index < objectList.Items.Count; index++)
                    {
                        // The match compares trimmed code and subobject code in objectList. The
                        // first hit is used, and no match means nothing in objectList changes.
                        if (objectList.Items[index].SubItems[CodeColumn.Index].Text.Trim() == card.sObjectC.Trim() && objectList.Items[index].SubItems[ColumnName.Index].Text.Trim() == card.sSobjectC.Trim())
                        {
                            objectIndex = index;
                            break;
                        }
                    }
                    if (objectIndex != -1)
                    {
                        // The LV_ITEM from CreateListItem is sent to the objectList window handle
                        // to set the status column. The status and card number texts are then also
                        // set directly.
                        OAKControls.OAKListView.LV_ITEM listItem = CreateListItem(objectIndex, ColumnStatus.Index, 1, StringTable.cau(9089));
                        OAKControls.OAKListView.SendMessage(objectList.Handle, 4102, 0, ref listItem);
                        objectList.Items[objectIndex].SubItems[ColumnStatus.Index].Text = StringTable.cau(15492);
                        objectList.Items[objectIndex].SubItems[CardNumberColumn.Index].Text = card.sMeetNr.Trim();
                    }
                }
                ListViewItem newItem = new ListViewItem(card.sMeetNr.Trim());
                newItem.SubItems.Add(key);
                newItem.SubItems.Add(card.sActief);
                newItem.Tag = card.sDatum + StringTable.cau(12935) + card.sNaam + StringTable.cau(12935) + card.sOmstandigheden;
                // The Tag gets card date, name, circumstances and active flag, plus the header
                // date and name of the focused objectList row. It throws if objectList has no
                // focused item.
                newItem.Tag = newItem.Tag + StringTable.cau(12935) + card.sActief + StringTable.cau(12935) + objectList.FocusedItem.SubItems[HeaderDatum.Index].Text + StringTable.cau(12935) + objectList.FocusedItem.SubItems[HeaderNaam.Index].Text;
                // The new row takes the focused row's place, but never position 0.
                int insertIndex = DetailListView.FocusedItem.Index;
                if (insertIndex == 0)
                    insertIndex = 1;
                DetailListView.Items.Insert(insertIndex, newItem);
                if (card.sActief == StringTable.cau(15492))
                    newItem.ForeColor = Color.Blue;
                if (card.sActief == StringTable.cau(15492))
                {
                    // The new row sits at insertIndex, so skipping that index leaves it as the
                    // only row for this key marked active and shown in blue.
                    for (int index = 0; index < DetailListView.Items.Count; index++)
                    {
                        if (DetailListView.Items[index].SubItems[1].Text.Trim() == key && index != insertIndex)
                        {
                            DetailListView.Items[index].SubItems[2].Text = "";
                            DetailListView.Items[index].ForeColor = Color.Black;
                        }
                    }
                }
            }
            // The dialog is disposed whether or not it was confirmed.
            card.Dispose();
        }
        private string EscapeSeparator(string value)
        {
            // Every occurrence of cau(4957) is replaced by cau(14282). This is the same string
            // ParseCondition appends after each text value. A null value throws.
            value = value.Replace(StringTable.cau(4957), StringTable.cau(14282));
            return value;
        }
    }
}
