/*
 * Builds the empty schema of a three-table DataSet, with table and column names looked up through
 * StringTable.cau by number, and provides a small helper that recases text. CreateDataSet only
 * defines structure and adds no rows, so whoever receives the DataSet must fill the tables.
 * Because every column is added by name only, each column gets the DataColumn default type of
 * string, so values placed in them are held as text. Capitalize is independent of the schema code
 * and keeps no state.
 */
using System.Data;
namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns a new DataSet on each call, so callers never share tables; the first table gets
        /// 15 columns, the second 58 and the third 7.
        /// </summary>
        private DataSet CreateDataSet()
        {
            // The DataSet is created without a name, so it keeps the default DataSet name that a
            // DataSet built with no arguments has.
            DataSet _DataSet = new DataSet();
            // Tables.Add(string) creates and registers the table in one step. A second table with
            // the same name would throw DuplicateNameException, so the three table keys passed to
            // cau must resolve to distinct names.
            DataTable DtTbl = _DataSet.Tables.Add(StringTable.cau(8511));

            // Every following line finds the table again through the Tables indexer by name. This
            // only works while cau returns the same text for the same key on each call; otherwise
            // the lookup yields null and the Add call throws.
            DataColumn DtCol = _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27116));
            DataColumn DtCol1 = _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27029));
            // Column names must be unique within one table, since a repeat throws
            // DuplicateNameException. The same key may still be reused in another table, as 7142
            // and 17871 are here.
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27034));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27013));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27020));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(9001));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(9171));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27063));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(7142));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27070));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27065));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(8617));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(8620));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(17871));
            _DataSet.Tables[StringTable.cau(8511)].Columns.Add(StringTable.cau(27040));

            // Second table, with the largest set of columns. It is created only after the first
            // table is complete, though nothing below depends on that order.
            _DataSet.Tables.Add(StringTable.cau(16537));
            // The first column of this table is named with key 8511, the same key as the first
            // table's name. No DataRelation or constraint links the two, so any connection between
            // their rows has to be kept by the code that fills them.
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(8511));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27584));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27595));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(16592));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27558));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(9526));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27575));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(11634));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27568));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(11633));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27581));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(7142));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(28979));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27634));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(16607));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27555));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27335));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27564));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27167));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27161));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27139));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(28964));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(28961));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27633));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27149));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27644));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27200));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27618));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27221));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27631));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27225));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27179));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27624));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27345));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27348));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27211));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27260));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27641));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27541));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27522));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27354));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27550));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27544));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(16580));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(26727));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(17871));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27243));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27239));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(3253));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(15911));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(16093));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(16114));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27535));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(3201));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27252));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27171));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(9884));
            _DataSet.Tables[StringTable.cau(16537)].Columns.Add(StringTable.cau(27926));


            // Third table, with seven string columns, none of which shares a key with the other
            // two tables.
            _DataSet.Tables.Add(StringTable.cau(26794));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(27472));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(27484));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(27480));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(27460));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(27456));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(18101));
            _DataSet.Tables[StringTable.cau(26794)].Columns.Add(StringTable.cau(27468));

            // The result has three tables, all with no rows, no primary keys and no relations.
            return _DataSet;
        }

        /// <summary>
        /// Returns the input with its first character upper-cased and the rest lower-cased. For
        /// example, "aMSTERDAM" becomes "Amsterdam". A null argument throws NullReferenceException
        /// at the Length check.
        /// </summary>
        private string Capitalize(string invoer)
        {
            string Tekst = invoer;
            // Strings of length 0 or 1 skip the recasing and are returned as given, so "a" stays
            // "a" and is not turned into "A".
            if (invoer.Length > 1)
            {
                // ToUpper and ToLower without arguments follow the current culture, so results for
                // some letters can depend on the machine's culture settings. Substring(1) covers
                // every character after the first.
                Tekst = invoer.Substring(0, 1).ToUpper() + invoer.Substring(1).ToLower();
            }

            // Tekst still holds the original reference when no recasing took place.
            return Tekst;
        }
    }
}
