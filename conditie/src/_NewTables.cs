/*
 * Runs schema maintenance over an ODBC connection built from `cParms.sConnection`.
 * `_CheckTableT232` and `_CheckIfExistT235` each run a `describe` query on one table. Only when
 * the first cell of the result equals the string from `StringTable.cau(14403)` do they run a fixed
 * batch of commands on that same open connection. For T235 that batch is followed by `_FillT235`,
 * which adds rows built from the customer code. `cParms` must be assigned before any public method
 * is called, because each one reads it.
 */
using System;
using System.Collections.Generic;
using IbvUsr;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace conditie
{
    // Nieuwe tabellen defenieren
    public class _NewTables
    {
        /// <summary>
        /// Supplies the connection string and the customer code (`sKlantCode`) used by every method
        /// below.
        /// </summary>
        private cParameters _Parms;
        public cParameters cParms
        {
            get { return _Parms; }
            set { _Parms = value; }
        }
        // Check of tabel Gebouw-Detail bestaat
        public void _CheckTableT232()
        {
            // A `describe` query returns one row per column of the table. Only the first cell of
            // the first row is compared below.
            string _Query = "describe T232";

            // OdbcDataReader stond het toe om per record uit te wisselen
            // maar nu moet ik zoeken naar fouten
            // vandaar OdbcDataAdapter
            OdbcConnection conn = new OdbcConnection( cParms.sConnection );
            // The connection opened here is passed to `BackupTables`, so the whole batch runs on
            // it before it is closed further down.
            conn.Open();
            OdbcDataAdapter cmd = new OdbcDataAdapter( _Query, conn );
            DataTable _Table = new DataTable();
            int Antwoord = cmd.Fill( _Table );
            cmd.Dispose();
            // de value automatisch omzetten in string
            if( _Table.Rows[0][0].ToString() == StringTable.cau( 14403 ) )
            {
                // Runs only when the first described cell matches the `StringTable` value.
                // Otherwise the connection is closed without changes.
                BackupTables( conn );
            }
            conn.Close();
        }
        // Backup tabellen
        private void BackupTables( OdbcConnection conn )
        {
            // Lijst van querys
            List<OdbcCommand> _List = new List<OdbcCommand>();
            // `Commando` holds a shared prefix, `StringTable.cau(57797)`. It is reset to that same
            // value before each group, and each group's commands are that prefix plus a suffix.
            // For example, the command added after the next prefix assignment is `cau(57797) +
            // cau(57434)`.
            string Commando = "";
            _List.Add( new OdbcCommand( StringTable.cau( 65098 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 65231 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 57664 ) ) );
            Commando = StringTable.cau( 57797 );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 57434 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 57354 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 57586 ) ) );
            Commando = StringTable.cau( 57797 );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 57507 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 58131 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 58331 ) ) );
            Commando = StringTable.cau( 57797 );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 58248 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 57976 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 57888 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58001 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58688 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58675 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58850 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58452 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58374 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58568 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58515 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58554 ) ) );
            Commando = StringTable.cau( 57797 );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 59205 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 59190 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 59387 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 59308 ) ) );
            Commando = StringTable.cau( 57797 );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 58999 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 58936 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 59066 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 59664 ) ) );
            Commando = StringTable.cau( 57797 );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 59890 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 59810 ) ) );
            _List.Add( new OdbcCommand( Commando + StringTable.cau( 59414 ) ) );
            // Commands execute in the order they were added. If one `ExecuteNonQuery` throws, the
            // loop stops, so earlier commands stay applied and later ones never run.
            for( int i=0; i<_List.Count; i++ )
            {
                OdbcCommand odbc = _List[i];
                odbc.Connection = conn;
                odbc.ExecuteNonQuery();
            }
        }
        #region Rutinetabel
        // Check tabel met I501 rutines                                                
        public bool _CheckIfExistT235()
        {
            string _Query = "describe T235";

            // OdbcDataReader stond het toe om per record uit te wisselen
            // maar nu moet ik zoeken naar fouten
            // vandaar OdbcDataAdapter
            OdbcConnection conn = new OdbcConnection( cParms.sConnection );
            // One connection serves the check, `BackupTable_T235` and `_FillT235`, in that order.
            // This guarantees the batch commands run before the inserts.
            conn.Open();
            OdbcDataAdapter cmd = new OdbcDataAdapter( _Query, conn );
            DataTable _Table = new DataTable();
            int Antwoord = cmd.Fill( _Table );
            cmd.Dispose();
            if( _Table.Rows[0][0].ToString() == StringTable.cau( 14403 ) )
            {
                BackupTable_T235( conn );
                _FillT235( conn );
            }
            conn.Close();
            // Returns true whenever no exception escapes, whether or not the batch and fill were
            // performed.
            return true;
        }
        // Maken van backup tabel 235                                                          
        private void BackupTable_T235( OdbcConnection conn )
        {
            // Lijst van querys
            List<OdbcCommand> _List = new List<OdbcCommand>();

            _List.Add( new OdbcCommand( StringTable.cau( 59537 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 60185 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 59981 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 60082 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 60921 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 60458 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 61212 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 60993 ) ) );
            _List.Add( new OdbcCommand( StringTable.cau( 60988 ) ) );

            // This `while` loop has the same effect as the `for` loop in `BackupTables`: each
            // command is bound to `conn` and executed in list order.
            int i = 0;
            while( i < _List.Count )
            {
                OdbcCommand odbc = _List[i];
                odbc.Connection = conn;
                odbc.ExecuteNonQuery();
                i += 1;
            }
        }
        // Fill I235
        public void _FillT235( OdbcConnection odbc )
        {
            // Lijst van querys
            List<OdbcCommand> _List = new List<OdbcCommand>();

            // Afhankelijk van C50 tabel
            string s50 = cParms.sKlantCode;

            // `s50` is inserted directly into the SQL text. With `sKlantCode` "123", the select
            // below reads from table `C50123TabelKolommen`.
            string _Query = "";
            string _Insert = StringTable.cau( 61082 );
            OdbcCommand odbcC = new OdbcCommand();

            // This select is run with `ExecuteNonQuery` like the inserts, so no result rows reach
            // this method.
            _Query = "Select kenm600 from " + "C50" + s50 + "TabelKolommen where naam = 'MLEVENBAND'";
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            // Each insert is `_Insert + cau(69976) + customer code + a per-row suffix`. The seven
            // inserts differ only in that final suffix.
            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 69959 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 69989 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 69939 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 70088 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 70030 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 69702 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            _Query = _Insert + StringTable.cau( 69976 ) + s50 + StringTable.cau( 69663 );
            odbcC = new OdbcCommand( _Query );
            _List.Add( odbcC );

            // Uitvoeren
            for( int i=0; i<_List.Count; i++ )
            {
                // All eight commands run on the caller's connection. It must already be open,
                // because this method neither opens nor closes it.
                OdbcCommand qCmd = _List[i];
                qCmd.Connection = odbc;
                qCmd.ExecuteNonQuery();
            }
        }
        #endregion
        #region Overige
        // I601-verwijderen lege record met nummer 0
        public void _I601DeleteEmptyNummer()
        {
            // Unlike `_FillT235`, this method opens its own connection, runs the single command
            // from `StringTable.cau(69677)`, and then closes it.
            OdbcConnection conn = new OdbcConnection( cParms.sConnection );
            conn.Open();
            {
                OdbcCommand cmd = new OdbcCommand( StringTable.cau( 69677 ), conn );
                cmd.ExecuteNonQuery();
            }
            conn.Close();
        }
        #endregion
    }
}
