/*
 * Builds statement strings by concatenating fixed StringTable fragments with the shared clientName
 * and with values from grid rows or pipe-delimited text lines, and also handles report selection.
 * Each builder looks up column names by numeric id, reads and trims cell text, places the values
 * between a separator or per-column fragments, and joins them with string.Concat. Several builders
 * first write defaults back into the row they receive, so the caller's data changes too. Decimal
 * text follows the shared sDecimal setting, some text columns pass through NormalizeText, and
 * pipe-derived values get single quotes doubled. The report handlers pick a file under the
 * executable's folder and pass it to StartReport.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace conditie
{
  public partial class conditie : Form
  {
    //*************************************************************************
    private string BuildFullRecordSql(DataRowView row, string firstValue, string secondValue)
    {
      string result = "";
      string decimalText = row[StringTable.GetString(7421)].ToString();

      // Exactly one branch runs and overwrites the read above. When sDecimal equals text 7137,
      // every occurrence of text 7151 in column 7421 becomes 7137. For any other sDecimal the
      // reverse swap is made. So 7151 cannot remain in the first case, nor 7137 in the second.
      if (sDecimal == StringTable.GetString(7137))
      {
        decimalText = row[StringTable.GetString(7421)].ToString().Replace(StringTable.GetString(7151), StringTable.GetString(7137));
      }
      else
      {
        decimalText = row[StringTable.GetString(7421)].ToString().Replace(StringTable.GetString(7137), StringTable.GetString(7151));
      }

      // An empty column 6101 gets default text 14403 written into the row itself, not just into
      // the output, so the value persists in the underlying data. The test is on untrimmed text,
      // so a cell of spaces is kept and is later trimmed to empty.
      if (row[StringTable.GetString(6101)].ToString() == "")
      {
        row[StringTable.GetString(6101)] = StringTable.GetString(14403);
      }

      // A blank key column 5524 (tested after trimming) is rebuilt from the untrimmed texts of
      // 5226, 5337 and 5264, joined with nothing between them: "A1", "B" and "07" give "A1B07".
      // This runs before the reads below, so the rebuilt key is the one emitted.
      if (row[StringTable.GetString(5524)].ToString().Trim() == "")
      {
        row[StringTable.GetString(5524)] = row[StringTable.GetString(5226)].ToString() + row[StringTable.GetString(5337)].ToString() + row[StringTable.GetString(5264)].ToString();
      }

      // Reads a cell by its looked-up column name and trims it. The DataRowView indexer throws for
      // a column name the view lacks, so every listed column must exist or the whole call fails.
      Func<int, string> field = id => row[StringTable.GetString(id)].ToString().Trim();
      string separator = StringTable.GetString(6201);

      // Opening fragment 18489, then the values in this fixed order separated by text 6201, then
      // closing fragment 6275. Only decimalText and column 7661 are transformed. Every other value
      // goes in as trimmed, and clientName and both parameters go in unchanged.
      string[] parts =
      {
        StringTable.GetString(18489), field(5524),
        separator, clientName,
        separator, firstValue,
        separator, secondValue,
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, field(5911),
        separator, field(7573),
        separator, decimalText,
        separator, NormalizeText(field(7661)),
        separator, field(8168),
        separator, field(5289),
        separator, field(5668),
        separator, field(6101),
        separator, field(8083),
        separator, field(6122),
        separator, field(6051),
        separator, field(5752),
        separator, field(5673),
        separator, field(3253),
        separator, field(3208),
        separator, field(3201),
        separator, field(16291),
        separator, field(16298),
        separator, field(15957),
        StringTable.GetString(6275)
      };

      // Concat adds nothing between parts, so all delimiting comes from the fragments above.
      // Dropping or reordering a pair shifts every value after it.
      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildRowRecordSql(DataRow row, string firstValue, string secondValue)
    {
      // Produces the same output as BuildFullRecordSql, but from a DataRow and with opening
      // fragment 19421. Unlike that method it never rebuilds column 5524, so a blank key is
      // emitted blank.
      string result = "";
      string decimalText = row[StringTable.GetString(7421)].ToString();

      // Uses the same sDecimal-driven separator swap on column 7421 as BuildFullRecordSql.
      if (sDecimal == StringTable.GetString(7137))
      {
        decimalText = row[StringTable.GetString(7421)].ToString().Replace(StringTable.GetString(7151), StringTable.GetString(7137));
      }
      else
      {
        decimalText = row[StringTable.GetString(7421)].ToString().Replace(StringTable.GetString(7137), StringTable.GetString(7151));
      }

      // When column 6101 is empty, default 14403 is written into the DataRow itself, which changes
      // the caller's data.
      if (row[StringTable.GetString(6101)].ToString() == "")
      {
        row[StringTable.GetString(6101)] = StringTable.GetString(14403);
      }

      // The DataRow indexer throws for an unknown column name, so each id below must name a column
      // of the row's table.
      Func<int, string> field = id => row[StringTable.GetString(id)].ToString().Trim();
      string separator = StringTable.GetString(6201);

      string[] parts =
      {
        StringTable.GetString(19421), field(5524),
        separator, clientName,
        separator, firstValue,
        separator, secondValue,
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, field(5911),
        separator, field(7573),
        separator, decimalText,
        separator, NormalizeText(field(7661)),
        separator, field(8168),
        separator, field(5289),
        separator, field(5668),
        separator, field(6101),
        separator, field(8083),
        separator, field(6122),
        separator, field(6051),
        separator, field(5752),
        separator, field(5673),
        separator, field(3253),
        separator, field(3208),
        separator, field(3201),
        separator, field(16291),
        separator, field(16298),
        separator, field(15957),
        StringTable.GetString(6275)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string FormatPipeValues(string text)
    {
      // Splits on '|' and keeps empty entries. The line must hold at least six fields, because
      // index 5 is read; a shorter line throws IndexOutOfRangeException.
      string[] values = text.Split('|');
      string result = "";

      // Fields are placed out of split order: 0, 1, 5, 2, 4, 3, each after its own fragment.
      // clientName follows fragment 23602, and fragment 4957 closes the text. Values are inserted
      // exactly as split.
      string[] parts =
      {
        StringTable.GetString(23602), clientName,
        StringTable.GetString(1863), values[0],
        StringTable.GetString(1906), values[1],
        StringTable.GetString(12784), values[5],
        StringTable.GetString(21250), values[2],
        StringTable.GetString(21457), values[4],
        StringTable.GetString(24149), values[3],
        StringTable.GetString(4957)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildPipeRecordSql(string text)
    {
      // Indexes up to 8 are read, so the line needs at least nine '|'-separated fields or the
      // method throws.
      string[] values = text.Split('|');
      string result = "";

      for (int i = 0; i < values.Length; i++)
      {
        // Doubles every single quote in each field, so "it's" becomes "it''s" and can sit inside a
        // single-quoted literal.
        values[i] = values[i].Replace("'", "''");
      }

      if (values[3] != values[6] + values[7] + values[8])
      {
        values[3] = "";
      }

      string marker = values[3];

      if (marker != "")
      {
        // Field 3 is not emitted. After clientName under fragment 24398, fragments are paired with
        // fields 0, 1, 5, 2, 4, 6, 7, 8 in that order, ending with fragment 4957.
        string[] parts =
        {
          StringTable.GetString(24398), clientName,
          StringTable.GetString(1863), values[0],
          StringTable.GetString(1906), values[1],
          StringTable.GetString(12784), values[5],
          StringTable.GetString(21250), values[2],
          StringTable.GetString(21457), values[4],
          StringTable.GetString(21299), values[6],
          StringTable.GetString(21280), values[7],
          StringTable.GetString(21440), values[8],
          StringTable.GetString(4957)
        };

        result = string.Concat(parts);
      }
      else
      {
        string[] parts =
        {
          StringTable.GetString(24398), clientName,
          StringTable.GetString(1863), values[0],
          StringTable.GetString(1906), values[1],
          StringTable.GetString(12784), values[5],
          StringTable.GetString(21250), values[2],
          StringTable.GetString(21457), values[4],
          StringTable.GetString(21299), values[6],
          StringTable.GetString(21280), values[7],
          StringTable.GetString(21440), values[8],
          StringTable.GetString(4957)
        };

        result = string.Concat(parts);
      }

      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildPipeRecordSqlWithTable(string text, string tableValue)
    {
      // Needs at least nine fields, like BuildPipeRecordSql, and doubles quotes the same way, but
      // has no field-3 comparison.
      string[] values = text.Split('|');
      string result = "";

      for (int i = 0; i < values.Length; i++)
      {
        values[i] = values[i].Replace("'", "''");
      }

      // Starts with fragment 19187 and the caller's tableValue, inserted as given, then fragment
      // 7705 and clientName. The rest follows BuildPipeRecordSql's field order 0, 1, 5, 2, 4, 6,
      // 7, 8.
      string[] parts =
      {
        StringTable.GetString(19187), tableValue,
        StringTable.GetString(7705), clientName,
        StringTable.GetString(1863), values[0],
        StringTable.GetString(1906), values[1],
        StringTable.GetString(12784), values[5],
        StringTable.GetString(21250), values[2],
        StringTable.GetString(21457), values[4],
        StringTable.GetString(21299), values[6],
        StringTable.GetString(21280), values[7],
        StringTable.GetString(21440), values[8],
        StringTable.GetString(4957)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildBasicRecordSql(DataRowView row)
    {
      string result = "";
      // The decimal column here is 7142 rather than 7421, with the same sDecimal-driven swap as
      // BuildFullRecordSql. This builder reads the row but never writes to it.
      string decimalText = row[StringTable.GetString(7142)].ToString();

      if (sDecimal == StringTable.GetString(7137))
      {
        decimalText = row[StringTable.GetString(7142)].ToString().Replace(StringTable.GetString(7151), StringTable.GetString(7137));
      }
      else
      {
        decimalText = row[StringTable.GetString(7142)].ToString().Replace(StringTable.GetString(7137), StringTable.GetString(7151));
      }

      Func<int, string> field = id => row[StringTable.GetString(id)].ToString().Trim();
      string separator = StringTable.GetString(6201);

      // Fragment 19172 opens and clientName comes first. Then come eleven trimmed columns and,
      // last, the adjusted decimal text, separated by text 6201 and closed by 6275. Columns 4411
      // and 6677 go through NormalizeText.
      string[] parts =
      {
        StringTable.GetString(19172), clientName,
        separator, field(6968),
        separator, field(6945),
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, field(5911),
        separator, NormalizeText(field(4411)),
        separator, NormalizeText(field(6677)),
        separator, decimalText,
        StringTable.GetString(6275)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildDetailSql(DataRowView row)
    {
      string result = "";

      // Uses the same leading columns as BuildBasicRecordSql, but under fragment 19820. It has no
      // decimal column, and columns 5547 and 5082 are normalized at the end.
      Func<int, string> field = id => row[StringTable.GetString(id)].ToString().Trim();
      string separator = StringTable.GetString(6201);

      string[] parts =
      {
        StringTable.GetString(19820), clientName,
        separator, field(6968),
        separator, field(6945),
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, field(5911),
        separator, NormalizeText(field(5547)),
        separator, NormalizeText(field(5082)),
        StringTable.GetString(6275)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildShortDetailSql(DataRowView row)
    {
      string result = "";

      Func<int, string> field = id => row[StringTable.GetString(id)].ToString().Trim();
      string separator = StringTable.GetString(6201);

      // Fragment 19941, then the same nine leading columns as BuildDetailSql, with column 7123
      // last, trimmed but not normalized.
      string[] parts =
      {
        StringTable.GetString(19941), clientName,
        separator, field(6968),
        separator, field(6945),
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, field(5911),
        separator, field(7123),
        StringTable.GetString(6275)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildSafeValuesSql(DataRowView row)
    {
      string result = "";
      // Builds a name list and a matching value list in step. names starts with fragment 19571.
      // values starts with clientName wrapped in fragments 4957 and 19577, so clientName is always
      // the first value.
      string names = StringTable.GetString(19571);
      string values = StringTable.GetString(4957) + clientName + StringTable.GetString(19577);

      Func<int, string> field = id => row[StringTable.GetString(id)].ToString().Trim();

      try
      {
        // The whole right-hand side, including the field() read, is evaluated before values is
        // assigned. When a column is missing, the indexer throws before values or names changes,
        // so the two lists stay aligned and the empty catch skips that column. Every later block
        // repeats this pattern for one more column.
        values = values + StringTable.GetString(4957) + field(6968) + StringTable.GetString(19577);
        names += StringTable.GetString(19556);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(6945) + StringTable.GetString(19577);
        names += StringTable.GetString(19562);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(5264) + StringTable.GetString(19577);
        names += StringTable.GetString(19472);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(5547) + StringTable.GetString(19577);
        names += StringTable.GetString(19462);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(11247) + StringTable.GetString(19577);
        names += StringTable.GetString(19470);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(11213) + StringTable.GetString(19577);
        names += StringTable.GetString(19509);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(5226) + StringTable.GetString(19577);
        names += StringTable.GetString(19494);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(5337) + StringTable.GetString(19577);
        names += StringTable.GetString(19502);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(7126) + StringTable.GetString(19577);
        names += StringTable.GetString(19670);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(11206) + StringTable.GetString(19577);
        names += StringTable.GetString(19664);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(11257) + StringTable.GetString(19577);
        names += StringTable.GetString(19652);
      }
      catch
      {
      }

      // Columns 11048 and 11217 are the only ones in this builder passed through NormalizeText.
      try
      {
        values = values + StringTable.GetString(4957) + NormalizeText(field(11048)) + StringTable.GetString(19577);
        names += StringTable.GetString(19659);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + NormalizeText(field(11217)) + StringTable.GetString(19577);
        names += StringTable.GetString(19697);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(11157) + StringTable.GetString(19577);
        names += StringTable.GetString(19687);
      }
      catch
      {
      }

      try
      {
        values = values + StringTable.GetString(4957) + field(11249) + StringTable.GetString(19577);
        names += StringTable.GetString(19692);
      }
      catch
      {
      }

      // Drops the last character of each list. This has to stay after the final optional block, or
      // a column appended later would lose its last character instead.
      names = names.Substring(0, names.Length - 1);
      values = values.Substring(0, values.Length - 1);

      // Fragment 19605 precedes the names, 19584 separates them from the values, and 17173 closes
      // the text.
      string[] parts =
      {
        StringTable.GetString(19605), names,
        StringTable.GetString(19584), values,
        StringTable.GetString(17173)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildExtendedRecordSql(DataRowView row)
    {
      string result = "";

      // Unlike the 5524 test in BuildFullRecordSql, this test is on untrimmed text, so a cell of
      // only spaces is left alone. An empty column 7655 is filled in the row itself with the
      // untrimmed 5226, 5337 and 5264 texts joined directly.
      if (row[StringTable.GetString(7655)].ToString() == "")
      {
        row[StringTable.GetString(7655)] = row[StringTable.GetString(5226)].ToString() + row[StringTable.GetString(5337)].ToString() + row[StringTable.GetString(5264)].ToString();
      }

      // Always turns commas into dots in column 7142, whatever sDecimal is: 12,5 becomes 12.5. The
      // result is emitted untrimmed.
      string dimension = row[StringTable.GetString(7142)].ToString().Replace(',', '.');

      // rawField keeps surrounding spaces and field trims them. The untrimmed form is used only
      // for the joined 5226, 5337 and 5264 value, which therefore matches the untrimmed default
      // written to 7655 above.
      Func<int, string> rawField = id => row[StringTable.GetString(id)].ToString();
      Func<int, string> field = id => rawField(id).Trim();
      string separator = StringTable.GetString(6201);

      // Under fragment 19639, the trimmed 5226, 5337 and 5264 appear separately and then again as
      // one untrimmed value with no separator inside: "A1 ", "B" and "07" give "A1 B07". Five text
      // columns go through NormalizeText.
      string[] parts =
      {
        StringTable.GetString(19639), clientName,
        separator, field(6968),
        separator, field(6945),
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, rawField(5226), rawField(5337), rawField(5264),
        separator, NormalizeText(field(7578)),
        separator, NormalizeText(field(7554)),
        separator, NormalizeText(field(7562)),
        separator, field(7655),
        separator, dimension,
        separator, NormalizeText(field(7661)),
        separator, NormalizeText(field(7573)),
        StringTable.GetString(6275)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private string BuildExtendedRecordSqlAlt(DataRowView row)
    {
      string result = "";

      // Sets the same in-row default for column 7655 as BuildExtendedRecordSql. This builder emits
      // no dimension and no 7661 or 7573 values.
      if (row[StringTable.GetString(7655)].ToString() == "")
      {
        row[StringTable.GetString(7655)] = row[StringTable.GetString(5226)].ToString() + row[StringTable.GetString(5337)].ToString() + row[StringTable.GetString(5264)].ToString();
      }

      Func<int, string> rawField = id => row[StringTable.GetString(id)].ToString();
      Func<int, string> field = id => rawField(id).Trim();
      string separator = StringTable.GetString(6201);

      // Two segments in one string. First, fragment 20433 with the separated values up to column
      // 7655. Then fragment 23160 with clientName and key columns, each after its own fragment,
      // ending with 4957 instead of 6275. The second segment uses the pipe builders' fragment ids
      // for matching slots: 6968 for field 0, 6945 for 1, 865 for 5, 5202 for 2, 5226/5337/5264
      // for 6/7/8, and 7126 for 4, placed last here.
      string[] parts =
      {
        StringTable.GetString(20433), clientName,
        separator, field(6968),
        separator, field(6945),
        separator, field(865),
        separator, field(5202),
        separator, field(5226),
        separator, field(5337),
        separator, field(5264),
        separator, field(7126),
        separator, rawField(5226), rawField(5337), rawField(5264),
        separator, NormalizeText(field(7578)),
        separator, NormalizeText(field(7554)),
        separator, NormalizeText(field(7562)),
        separator, field(7655),
        StringTable.GetString(23160), clientName,
        StringTable.GetString(1863), field(6968),
        StringTable.GetString(1906), field(6945),
        StringTable.GetString(12784), field(865),
        StringTable.GetString(21250), field(5202),
        StringTable.GetString(21299), field(5226),
        StringTable.GetString(21280), field(5337),
        StringTable.GetString(21440), field(5264),
        StringTable.GetString(21457), field(7126),
        StringTable.GetString(4957)
      };

      result = string.Concat(parts);
      return result;
    }

    //*****************************************************************
    //*****************************************************************
    private void RunSelectedReport(object sender, EventArgs e)
    {
      // With nothing in itemList, a message box (text 20056, caption 13820) is shown and no report
      // runs. Otherwise ShowConditionReport does the work.
      if (itemList.Items.Count == 0)
      {
        MessageBox.Show(StringTable.GetString(20056), StringTable.GetString(13820));
        return;
      }

      ShowConditionReport();
    }

    //*****************************************************************
    //*****************************************************************
    private void OnSelectReportClick(object sender, EventArgs e)
    {
      // The report folder is the executable's directory with text 20042 appended by plain string
      // concatenation, so any path separator has to come from that text.
      string reportPath = Path.GetDirectoryName(Application.ExecutablePath);

      reportPath += StringTable.GetString(20042);

      // ShowReports gets the folder, title text 20072 and the reportFilter field. ShowDialog
      // blocks until the dialog closes, and its choice is read from sParam before the dialog is
      // disposed.
      SelectReport.ShowReports reportDialog = new SelectReport.ShowReports(reportPath, StringTable.GetString(20072), reportFilter);
      reportDialog.ShowDialog();
      reportPath = reportDialog.sParam;
      reportDialog.Dispose();

      // When sParam equals text 19999, nothing is started. Any other value is passed to
      // StartReport as the report path.
      if (reportPath == StringTable.GetString(19999))
      {
        return;
      }

      StartReport(reportPath);
    }

//*************************************************************************
// print menu voor een overzicht het project
//*************************************************************************
private void OnSelectMapReportClick(object sender, EventArgs e)
    {
      // Same flow as OnSelectReportClick, but with folder text 20019 and the filter from
      // Project.sMapRep. A returned value equal to text 19999 stops before StartReport.
      string param = Path.GetDirectoryName(Application.ExecutablePath);

      param += StringTable.GetString(20019);

      SelectReport.ShowReports reportDialog = new SelectReport.ShowReports(param, StringTable.GetString(20072), Project.sMapRep);
      reportDialog.ShowDialog();
      param = reportDialog.sParam;
      reportDialog.Dispose();

      if (param == StringTable.GetString(19999))
      {
        return;
      }

      StartReport(param);
    }
  }
}
