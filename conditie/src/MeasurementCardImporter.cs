/*
 * Imports measurement cards from XML files into the database, and loads a card from the database
 * for export. LoadCard reads the card header and then fills the card through LoadBuilding,
 * LoadRules and LoadRooms, which all use the Connector that LoadCard sets up through Connect.
 * ImportCard and ImportCards deserialize a file, check the object against eb634, and create or
 * reset the room row in eb639 and its CMCA record. They then write statements per rule, per
 * explanation line, per description group and per photo, copying each photo into a folder per
 * object and sub-object. Both import methods take the building code from BuildingCode and the room
 * from RoomNumber, so those must be set before the call. Every statement marks its values as :name
 * or @name, and GenericDbConnector binds them by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Gdbc;
using ConditieMetingModel;

/// <summary>
/// Holds the connector, the last imported card, and the building and room codes that every import
/// writes under, so one instance serves one building and room until those properties are changed.
/// </summary>
class MeasurementCardImporter
{
    /// <summary>
    /// Sets nothing. Connector stays null until LoadCard, ImportCard or ImportCards calls Connect,
    /// so LoadBuilding, LoadRules or LoadRooms called first fail on a null Connector.
    /// </summary>
    public MeasurementCardImporter()
    {

    }
    /// <summary>
    /// Replaced on every call of Connect, so each load or import gets a new connector for the
    /// connection string it was given.
    /// </summary>
    private GenericDbConnector _cn;
    public GenericDbConnector Connector
    {
        get { return _cn; }
        set { _cn = value; }
    }

    /// <summary>
    /// Set by each import to the deserialized file, and set to null when the object is not found in
    /// eb634. LoadCard returns its card without storing it here.
    /// </summary>
    private Meetkaart _card;
    public Meetkaart Card
    {
        get { return _card; }
        set { _card = value; }
    }
    /// <summary>
    /// Backing field of BuildingCode; the value is a building code.
    /// </summary>
    private string _ExportDir;
    /// <summary>
    /// Building (i400) code that the imports use in place of the code on the card. An import adds
    /// an error when this differs from its szDir argument.
    /// </summary>
    public string BuildingCode
    {
        get { return _ExportDir; }
        set { _ExportDir = value; }
    }
    /// <summary>
    /// Backing field of RoomNumber; the value is a room code.
    /// </summary>
    private string _Datasource;
    /// <summary>
    /// Room code (I220CODE) under which the imports create or reset the room and write every rule,
    /// text and photo. It is not taken from the card file.
    /// </summary>
    public string RoomNumber
    {
        get { return _Datasource; }
        set { _Datasource = value; }
    }
    /// <summary>
    /// Reads the card header from eb636 when no room is given, or from eb639 for that room, and
    /// takes the number and description from the first row. An empty result makes Rows[0] throw.
    /// The card number then selects the rules, while the building and the rooms depend only on the
    /// three building codes.
    /// </summary>
    public Meetkaart LoadCard(string gb400, string gb600, string gb500, string gbRuimte, string ProviderString, bool ProviderSql)
    {

        // Must come first, because every later query here and in the three Load helpers goes
        // through the Connector it creates.
        this.Connect(ProviderString, ProviderSql);


        Meetkaart card = new Meetkaart();
        DbCommand cmd = null;
        if (string.IsNullOrEmpty(gbRuimte))
        {
            // Bind rewrites each :name to ? in the order the markers appear in the text, so the
            // order of the parameters added below does not matter.
            cmd = Connector.NewCommand("select * from eb636 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500");
            cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
            cmd.Parameters.Add(Connector.NewParameter("gb600", gb600));
            cmd.Parameters.Add(Connector.NewParameter("gb500", gb500));
        }
        else
        {
            // With a room, the header row is the room row itself, so I220CODE below gives back the
            // same room code.
            cmd = Connector.NewCommand("select * from eb639 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:gbRuimte");
            cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
            cmd.Parameters.Add(Connector.NewParameter("gb600", gb600));
            cmd.Parameters.Add(Connector.NewParameter("gb500", gb500));
            cmd.Parameters.Add(Connector.NewParameter("gbRuimte", gbRuimte));
        }


        DataTable dt = Connector.DBselect(cmd);
        // Only the first row is used; any further rows for the same key are ignored.
        DataRow dr = dt.Rows[0];
        card.nummer = dr["I220CODE"].ToString();
        card.omschrijving = dr["I220OMSCHR"].ToString();
        card.vgo = LoadBuilding(gb400, gb600, gb500);
        // card.nummer, read from I220CODE just above, limits the rules to this room.
        card.regels = LoadRules(gb400, gb600, gb500, card.nummer);
        card.ruimtes = LoadRooms(gb400, gb600, gb500); 
        return card;
    }
    /// <summary>
    /// Copies the eb634 row for the three codes into a VastgoedObject. Name, address, city and
    /// sub-object description are trimmed; the codes and the postcode are not. Needs a prior
    /// Connect and a matching row, or Rows[0] throws.
    /// </summary>
    public VastgoedObject LoadBuilding(string gb400, string gb600, string gb500)
    {
        DbCommand cmd = Connector.NewCommand("select * from eb634 where i400code=@gb400 and i600code=@gb600 and i500code=@gb500");
        cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
        cmd.Parameters.Add(Connector.NewParameter("gb600", gb600));
        cmd.Parameters.Add(Connector.NewParameter("gb500", gb500));
        DataTable dt = Connector.DBselect(cmd);
        DataRow dr = dt.Rows[0];
        VastgoedObject vgo = new VastgoedObject();
        vgo.i400code = dr["i400code"].ToString();
        vgo.i600code = dr["i600code"].ToString();
        vgo.i500code = dr["i500code"].ToString();
        vgo.i600naam = dr["i600naam"].ToString().Trim();
        vgo.i600adres = dr["i600adres"].ToString().Trim();
        vgo.i600plaats = dr["i600plaats"].ToString().Trim();
        vgo.i600postcode = dr["i600postcode"].ToString();
        vgo.i500omschr = dr["i500omschr"].ToString().Trim();
        // The inspection fields are written out empty. ImportCard reads them back from the file
        // into CMCA.
        vgo.inspecteur = "";
        vgo.inspectiedatum = "";
        vgo.omstandigheid = "";


        return vgo;
    }
    /// <summary>
    /// Turns each ebt727 row of the room into a MeetkaartRegel with status Verwerken. Nullable
    /// numeric columns are converted only when not DBNull, so a null leaves the property's default.
    /// When k210omschr1 is blank, a description is built from the defect text in ebt835 and the
    /// location text in ebt830.
    /// </summary>
    public List<MeetkaartRegel> LoadRules(string gb400, string gb600, string gb500, string gbRuimte)
    {

        // Onderhoudsplan details
        DbCommand cmd = Connector.NewCommand("select * from ebt727 where i400code=@gb400 and i600code=@gb600 and i500code=@gb500 and I220CODE=@I220CODE");
        cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
        cmd.Parameters.Add(Connector.NewParameter("gb600", gb600));
        cmd.Parameters.Add(Connector.NewParameter("gb500", gb500));
        cmd.Parameters.Add(Connector.NewParameter("I220CODE", gbRuimte));

        // Despite its name, dt639 holds the ebt727 rows of the room.
        DataTable dt639 = Connector.DBselect(cmd);

        // Omschrijving gebrek
        cmd = Connector.NewCommand("select * from ebt835 where i400code=@gb400");
        // ebt835 and ebt830 are read once for the whole building and filtered per rule further
        // down.
        cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
        DataTable dt835 = Connector.DBselect(cmd);

        // Locatie omschrijving
        cmd = Connector.NewCommand("select * from ebt830 where i400code=@gb400");
        cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
        DataTable dt830 = Connector.DBselect(cmd);



        List<MeetkaartRegel> regels = new List<MeetkaartRegel>();
        MeetkaartRegel regel;
        string t711omschr;
        foreach (DataRow dr in dt639.Rows)
        {
            regel = new MeetkaartRegel();
            regel.aspect = dr["aspect"].ToString();
            regel.BOEI = dr["BOEI"].ToString();
            regel.eenheid = dr["ARTIKEL_EENHEID"].ToString();
            // ARTIKEL_AANTAL is converted from its raw value. The columns below go through
            // ToString first, so text columns holding digits convert as well, while non-numeric
            // text throws FormatException.
            if (dr["ARTIKEL_AANTAL"] != DBNull.Value)
                regel.hoeveelheid = Convert.ToInt32(dr["ARTIKEL_AANTAL"]);
            regel.i200nr = dr["i200nr"].ToString();
            regel.i202nr = dr["i202nr"].ToString();
            regel.i640nr = dr["i640nr"].ToString();

            if (dr["k320wkode"] != DBNull.Value)
                regel.omvang = Convert.ToInt32(dr["k320wkode"].ToString());

            if (dr["SPNR"] != DBNull.Value)
                regel.spnr = Convert.ToInt32(dr["SPNR"].ToString());

            regel.Status = MeetkaartRegelStatus.Verwerken;
            regel.t200code = dr["t200code"].ToString();
            regel.t202code = dr["t202code"].ToString();
            if (dr["t208code"] != DBNull.Value)
                regel.t208code = Convert.ToInt32(dr["t208code"].ToString());
            // t214code is filled from k210code. The three t711 descriptions come from k210omschr1,
            // k210omschr2 and KIDENTIF.
            regel.t214code = dr["k210code"].ToString();
            if (dr["t220code"] != DBNull.Value)
                regel.t220code = Convert.ToInt32(dr["t220code"].ToString());

            if (dr["vwaarde"] != DBNull.Value)
                regel.vwaarde = Convert.ToInt32(dr["vwaarde"]);

            if (dr["k012bj"] != DBNull.Value)
                regel.bouwjaar = Convert.ToInt32(dr["k012bj"].ToString());

            regel.t711omschr1 = dr["k210omschr1"].ToString();
            regel.t711omschr2 = dr["k210omschr2"].ToString();
            regel.t711omschr3 = dr["KIDENTIF"].ToString();

            // Only a blank first description is replaced. Example: ebt835 gives T220CODE "Scheur"
            // for the same i200nr and i202nr, and ebt830 gives t202expl "Gevel" for the t202code;
            // the result is "scheur gevel". When neither table matches, the blank value read from
            // the row stays.
            if (dr["k210omschr1"].ToString().Trim() == "")
            {
                t711omschr = "";

                if (dt835 != null)
                {
                    // The row's i200nr and i202nr go into the filter expression without quotes.
                    // Only the first matching row is used, trimmed, lower-cased and followed by a
                    // space.
                    DataView dtView2 = new DataView(dt835, "i200nr=" + dr["i200nr"].ToString() + " and i202nr=" + dr["i202nr"].ToString() + "", "", DataViewRowState.CurrentRows);
                    if (dtView2.Count > 0)
                        t711omschr = t711omschr + dtView2[0]["T220CODE"].ToString().Trim().ToLower() + " ";
                    dtView2.Dispose();
                }
                if (dt830 != null)
                {
                    // Matched on t202code alone; the location text goes after the defect text.
                    DataView dtView = new DataView(dt830, "t202code=" + dr["t202code"].ToString() + "", "", DataViewRowState.CurrentRows);
                    if (dtView.Count > 0)
                        t711omschr += dtView[0]["t202expl"].ToString().Trim().ToLower();
                    dtView.Dispose();
                }
                if (t711omschr != "")
                    regel.t711omschr1 = t711omschr;
            }

            regels.Add(regel);

            if (dt830 != null)
                dt830.Dispose();

            if (dt835 != null)
                dt835.Dispose();

        }

        return regels;
    }
    /// <summary>
    /// Builds the room list: first the rooms in eb629, then each code used in ebt727 that eb629
    /// lacks, and last an entry for no room. Example: eb629 has 01 and 02 and ebt727 uses 01 and
    /// 05; the list is 01, 02, 05 (with 05 as its own description) and the empty entry.
    /// </summary>
    public List<Ruimte> LoadRooms(string gb400, string gb600, string gb500)
    {

        DbCommand cmd = Connector.NewCommand("select * from eb629 where i400code=@gb400 and i600code=@gb600 and i500code=@gb500");
        cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
        cmd.Parameters.Add(Connector.NewParameter("gb600", gb600));
        cmd.Parameters.Add(Connector.NewParameter("gb500", gb500));
        List<Ruimte> ruimtes = new List<Ruimte>();
        // dt639 here holds the eb629 rooms.
        DataTable dt639 = Connector.DBselect(cmd);
        // Onderhoudsplan details
        cmd = Connector.NewCommand("select distinct t220code from ebt727 where i400code=@gb400 and i600code=@gb600 and i500code=@gb500");
        cmd.Parameters.Add(Connector.NewParameter("gb400", gb400));
        cmd.Parameters.Add(Connector.NewParameter("gb600", gb600));
        cmd.Parameters.Add(Connector.NewParameter("gb500", gb500));
        DataTable dt = Connector.DBselect(cmd);

        Ruimte ruimte;
        foreach (DataRow dr in dt639.Rows)
        {
            ruimte = new Ruimte();
            ruimte.nummer = dr["i220code"].ToString();
            ruimte.omschrijving = dr["i220omschr"].ToString();
            ruimtes.Add(ruimte);
            if (dt != null)
            {
                // Delete followed by AcceptChanges takes the matching code row out of Rows, and
                // the break stops after the first match. What remains after the outer loop are the
                // ebt727 codes that have no eb629 room.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][0].ToString() == dr["i220code"].ToString())
                    {
                        dt.Rows[i].Delete();
                        dt.AcceptChanges();
                        break;
                    }
                }
            }
        }
        if (dt != null)
        {
            // Each row left over becomes a room whose number and description are both the code.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i].ToString().Trim() != "")
                {
                    ruimte = new Ruimte();
                    ruimte.nummer = dt.Rows[i][0].ToString();
                    ruimte.omschrijving = dt.Rows[i][0].ToString();
                    ruimtes.Add(ruimte);
                }
            }
            dt.Dispose();
        }

        // Always appended last, with an empty number and the text Geen ruimte.
        ruimte = new Ruimte();
        ruimte.nummer = "";
        ruimte.omschrijving = "Geen ruimte";
        ruimtes.Add(ruimte);


        return ruimtes;
    }
    /// <summary>
    /// Picks the provider type and SQL dialect from the flag. GenericDbConnector opens both types
    /// through ODBC with the same string, so the flag changes only the recorded provider and
    /// SqlBuilder.SqlType.
    /// </summary>
    private void Connect(string ProviderString, bool bProviderSql)
    {
        if (bProviderSql)
        {
            Connector = new GenericDbConnector(GenericDbConnector.ProviderTypes.SqlClient, ProviderString);
            SqlBuilder.SqlType = QueryBuilder.SqlDialects.T_SQL;
        }
        else
        {
            Connector = new GenericDbConnector(GenericDbConnector.ProviderTypes.OleDB, ProviderString);
            SqlBuilder.SqlType = QueryBuilder.SqlDialects.MS_ACCESS;
        }
    }
    /// <summary>
    /// Created with the instance, so Connect can set its dialect on the first call.
    /// </summary>
    public QueryBuilder SqlBuilder = new QueryBuilder();

    /// <summary>
    /// Imports one card file for BuildingCode and RoomNumber. szFilter is the connection string,
    /// szDir the building code the caller expects, and szFotoDir the photo root, asked for with a
    /// folder dialog when blank and the card has photos. Returns false when the file cannot be read
    /// or any error text was collected. A szDir mismatch is only reported, so the card is still
    /// written when the object exists.
    /// </summary>
    public bool ImportCard(string szFilename, string szFilter, string szDir, bool bProviderSql, string szFotoDir)
    {
        this.Connect(szFilter, bProviderSql);
        Meetkaart card = new Meetkaart();
        string szFilterError = "";
        // Marks that the eb936 numbers and the target folder were set up. This happens on the
        // first photo of the card only.
        bool IsEb936 = false;

        // szFilename needs a backslash: without one, IndexOf gives -1 and Substring throws. The
        // value is replaced a few lines down by the file's folder.
        string szStart = szFilename.Substring(0, szFilename.IndexOf("\\"));
        Console.WriteLine(szStart);
        szFotoDir = szFotoDir.Trim();
        DataTable iv=new DataTable();
       
        DataView dtView = null;
        string szTargetDir = "";
        // szStart becomes the card file's folder with a trailing backslash, e.g. D:\kaart\ for
        // D:\kaart\k1.xml. Photo paths on the card are moved under it below.
        szStart = System.IO.Path.GetDirectoryName(szFilename);
        if (!szStart.EndsWith("\\"))
            szStart = szStart + "\\";
        // Turns false when the photo folders cannot be created. Photos are then not copied, and a
        // message is shown at the end.
        bool Bijwerken = true;

        try
        {
            // Any read or deserialize failure returns false before the database is touched. DTD
            // processing is ignored and no resolver is set, so the reader fetches no external
            // entities.
            using (FileStream fs = File.OpenRead(szFilename))
            {
                XmlSerializer xSz = new XmlSerializer(typeof(Meetkaart));
                using (StreamReader sw = new StreamReader(fs))
                using (XmlReader xr = XmlReader.Create(sw, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    this.Card = xSz.Deserialize(xr) as Meetkaart;
                }
            }
        }
        catch (Exception)
        {
            return false;
        }
        // A card without vgo, or with one of the three codes missing, throws here, since this is
        // outside the try.
        string i400 = Card.vgo.i400code.Trim();
        string i600 = Card.vgo.i600code.Trim();
        string i500 = Card.vgo.i500code.Trim();
        // The card's building code is replaced by BuildingCode; only i600 and i500 come from the
        // file.
        i400 = BuildingCode;

        string inspecteur = "";
        string inspectiedatum = "";
        string omstandigheid = "";
        // A null field stops this block at that field: fields read before it keep their values and
        // the rest stay empty. A date with a time part after a space keeps only the part before
        // the first space.
        try
        {
            inspecteur = Card.vgo.inspecteur.Trim();
            inspectiedatum = Card.vgo.inspectiedatum.Trim();
            omstandigheid = Card.vgo.omstandigheid.Trim();
            if (inspectiedatum.IndexOf(' ') > -1)
                inspectiedatum = inspectiedatum.Substring(0, inspectiedatum.IndexOf(' '));
        }
        catch
        {

        }
        // A different building only adds to the error text, and processing goes on.
        if (i400 != szDir.Trim())
            szFilterError = szFilterError + " '" + szDir.Trim() + "'<> '" + i400 + "'!";
        // The object must exist in eb634. Otherwise Card becomes null, the error text gets i600,
        // i500 and a string-table text, and no room, rule or photo is written.
        DbCommand cmd = Connector.NewCommand("select * from eb634 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500");
        cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
        cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
        cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
        DataTable dt = Connector.DBselect(cmd);
        bool bIs634found = true;
        if (dt.Rows.Count == 0)
        {
            _card = null;
            szFilterError = szFilterError + i600 + " " + i500 + StringTable.cau(3595);
            bIs634found = false;
        }
        dt.Dispose();

        if (bIs634found)
        {
            // Looks up the room row for RoomNumber to choose between creating the room with its
            // CMCA record and resetting an existing room.
            cmd = Connector.NewCommand("select * from eb639 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:I220CODE");
            cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
            cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
            cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
            cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
            dt = Connector.DBselect(cmd);
            if (dt.Rows.Count == 0)
            {
                cmd = Connector.NewCommand("insert into eb639 (i400code,i600code,i500code,I220CODE) values(:i400,:i600,:i500,:i220)");
                cmd.Parameters.Add(Connector.NewParameter("i400", i400));
                cmd.Parameters.Add(Connector.NewParameter("i600", i600));
                cmd.Parameters.Add(Connector.NewParameter("i500", i500));
                cmd.Parameters.Add(Connector.NewParameter("i220", RoomNumber));
                Connector.DBmodify(cmd);
                // The CMCA record is made only when the card has a condition text or a date. A
                // missing date gets today's date from ToShortDateString, so its form follows the
                // current culture.
                if (omstandigheid != "" || inspectiedatum != "")
                {
                    if (inspectiedatum == "")
                    {
                        DateTime dtCurrent = DateTime.Now;
                        inspectiedatum = dtCurrent.ToShortDateString();
                    }
                    cmd = Connector.NewCommand("insert into CMCA (i400code,i600code,i500code,i220code,vultype,VTEKST,VDATUM) values(:i400,:i600,:i500,:i220,:VULTYPE,:VTEKST,:VDATUM)");
                    cmd.Parameters.Add(Connector.NewParameter("i400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("i600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("i500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("i220", RoomNumber));
                    cmd.Parameters.Add(Connector.NewParameter("VULTYPE", "VB"));
                    cmd.Parameters.Add(Connector.NewParameter("VTEKST", omstandigheid));
                    cmd.Parameters.Add(Connector.NewParameter("VDATUM", inspectiedatum));
                    Connector.DBmodify(cmd);
                }
                // Two steps: VB rows without IDENTIF first get 'test', then every VB row of the
                // room gets the inspector's name. SPECIAAL is added last but is bound first,
                // because its marker comes first in the text.
                if (inspecteur != "")
                {
                    cmd = Connector.NewCommand("update CMCA set IDENTIF='test' where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE and VULTYPE='VB' and IDENTIF is null");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    Connector.DBmodify(cmd);
                    cmd = Connector.NewCommand("update CMCA set IDENTIF=:SPECIAAL where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE and VULTYPE=:VB");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    cmd.Parameters.Add(Connector.NewParameter("VB", "VB"));
                    cmd.Parameters.Add(Connector.NewParameter("SPECIAAL", inspecteur));
                    Connector.DBmodify(cmd);
                }
            }
            else
            {
                // Resets an existing room before its rules are written again. It clears the eb639
                // description and SPECIAAL, empties the CMCA text and date, sets IDENTIF to
                // 'test', and last runs a string-table statement completed with the building and
                // room markers. The card's inspection fields are not written on this path.
                cmd = Connector.NewCommand("update eb639 set I220OMSCHR=null where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:I220CODE");
                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                Connector.DBmodify(cmd);
                cmd = Connector.NewCommand("update CMCA set vtekst=null,vdatum=null where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE");
                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                Connector.DBmodify(cmd);
                cmd = Connector.NewCommand("update CMCA set IDENTIF='test' where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE");
                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                Connector.DBmodify(cmd);
                cmd = Connector.NewCommand("update eb639 set SPECIAAL=null where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:I220CODE");
                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                Connector.DBmodify(cmd);
                cmd = Connector.NewCommand(StringTable.cau(12377) + ":gb400 and i600code=:gb600 and i500code=:gb500" + StringTable.cau(12389) + ":I220CODE");
                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                Connector.DBmodify(cmd);
            }
            // Sorts on the rule key so that rules sharing i640nr, i200nr, i202nr, t202code, spnr
            // and t200code follow each other. In such a run, the second and later rules get higher
            // spnr values. Example: three equal rules with spnr 5 end as 5, 6 and 7, because each
            // key is built before its spnr changes and continue keeps vgl1 at the run's key. The
            // list holds the card's own rule objects, so Card sees the new numbers.
            List<MeetkaartRegel> regels = Card.regels.OrderBy(lw=>lw.i640nr).ThenBy(lw =>lw.i200nr).ThenBy(lw=>lw.i202nr).ThenBy(lw=>lw.t202code).ThenBy(lw=>lw.spnr).ThenBy(lw=>lw.t200code).ToList();
            string vgl1 = "";
            int seqNr = 0;
            for (int i = 0; i < regels.Count; i++)
            {
                MeetkaartRegel rg = regels[i];
                string newSeq = rg.i640nr + "" + rg.i200nr + "" + rg.i202nr + "" + rg.t202code + "" + rg.spnr + "" + rg.t200code;
                string seq = rg.spnr.ToString();
                if (newSeq == vgl1)
                {
                    rg.spnr+= seqNr;
                    seqNr++;
                    continue;
                }
                else
                {
                    seqNr = 1;
                }
                vgl1 = newSeq;
            }
           
            // Sorted again after the renumbering, so the new spnr values decide the write order.
            List<MeetkaartRegel> regels2 = Card.regels.OrderBy(lw => lw.i640nr).ThenBy(lw => lw.i200nr).ThenBy(lw => lw.i202nr).ThenBy(lw => lw.t202code).ThenBy(lw => lw.spnr).ThenBy(lw => lw.t200code).ToList();

            string vgl2 = "";
            for (int i = 0; i < regels2.Count; i++)
            {
                MeetkaartRegel rg = regels2[i];
                string aspect1="";
                if (rg.aspect == null)
                    rg.aspect = "";
                // A blank aspect, or one longer than two characters after trimming, uses the
                // statement without aspect columns. Otherwise the first and second characters go
                // into aspect2 and aspect3, e.g. "AB" gives A and B, and "A" gives A and empty.
                if (rg.aspect=="" || rg.aspect.ToString().Trim().Length > 2)
                {
                    // Values are joined as quoted literals separated by ',' and closed with ')',
                    // and the start of the statement comes from the string table. Numbers are
                    // quoted as well. A null from EscapeQuotes adds nothing, which gives ''.
                    string values = EscapeQuotes(i400) + "','"
                                  + EscapeQuotes(i600) + "','"
                                  + EscapeQuotes(i500) + "','"
                                  + EscapeQuotes(RoomNumber) + "','"
                                  + EscapeQuotes(rg.i640nr) + "','"
                                  + EscapeQuotes(rg.i200nr) + "','"
                                  + EscapeQuotes(rg.i202nr) + "','"
                                  + EscapeQuotes(rg.t202code) + "','"
                                  + rg.spnr + "','"
                                  + EscapeQuotes(rg.eenheid) + "','"
                                  + rg.hoeveelheid + "','"
                                  + EscapeQuotes(rg.t200code) + "','"
                                  + EscapeQuotes(rg.t214code) + "','"
                                  + rg.omvang + "','"
                                  + rg.vwaarde + "','"
                                  + rg.bouwjaar + "')";
                    aspect1 = StringTable.cau(12318) + values;

                    cmd = Connector.NewCommand(StringTable.cau(12318) + values);
                }
                else
                {
                    string aspect2 = "";
                    string aspect3 = "";
                    if (rg.aspect.ToString().Length > 0)
                        aspect2 = rg.aspect.ToString().Substring(0, 1);
                    if (rg.aspect.ToString().Length > 1)
                        aspect3 = rg.aspect.ToString().Substring(1, 1);
                    string values = EscapeQuotes(i400) + "','"
                                  + EscapeQuotes(i600) + "','"
                                  + EscapeQuotes(i500) + "','"
                                  + EscapeQuotes(RoomNumber) + "','"
                                  + EscapeQuotes(rg.i640nr) + "','"
                                  + EscapeQuotes(rg.i200nr) + "','"
                                  + EscapeQuotes(rg.i202nr) + "','"
                                  + EscapeQuotes(rg.t202code) + "','"
                                  + rg.spnr + "','"
                                  + EscapeQuotes(rg.eenheid) + "','"
                                  + rg.hoeveelheid + "','"
                                  + EscapeQuotes(rg.t200code) + "','"
                                  + EscapeQuotes(rg.t214code) + "','"
                                  + rg.omvang + "','"
                                  + EscapeQuotes(aspect2) + "','"
                                  + EscapeQuotes(aspect3) + "','"
                                  + rg.vwaarde + "','"
                                  + rg.bouwjaar + "')";
                    aspect1 = StringTable.cau(12477) + values;
                    // The one- or two-letter aspect fills two extra columns through a different
                    // string-table statement.
                    cmd = Connector.NewCommand(StringTable.cau(13250) + values);
                }
                Console.WriteLine(aspect1);
                // A rule whose t711omschr3 is DELETE gets no rule row here, and none of its
                // explanation lines or description row.
                if (rg.t711omschr3 != "DELETE")
                    Connector.DBmodify(cmd);
                // Toevoeging tekst
                if (rg.toelichting.Count > 0)
                {
                    // Each non-empty explanation line gets a line number counting from 1 over the
                    // non-empty lines only, so ["a", "", "b"] gives 1 and 2. The escaped text is
                    // stored back into the card's list and goes into the statement as it is.
                    List<string> tekst1 = rg.toelichting;
                    int regelnr = 1;
                    for (int tk = 0; tk < tekst1.Count; tk++)
                    {
                        if (tekst1[tk] != "")
                        {
                            tekst1[tk] = EscapeQuotes(tekst1[tk]);
                            cmd = Connector.NewCommand(StringTable.cau(12801) + EscapeQuotes(i400) + "','" + EscapeQuotes(i600) + "','" + EscapeQuotes(i500) + "','" + EscapeQuotes(RoomNumber) + "','" + EscapeQuotes(rg.i640nr) + "','" + EscapeQuotes(rg.i200nr) + "','" + EscapeQuotes(rg.i202nr) + "','" + EscapeQuotes(rg.t202code) + "','" + rg.spnr + "','" + EscapeQuotes(rg.t200code) + "','" + regelnr.ToString() + "','" + tekst1[tk] + "')");
                            if (rg.t711omschr3 != "DELETE")
                                Connector.DBmodify(cmd);
                            regelnr++;
                        }
                    }
                }
                // The description row is written once per run of rules with the same object,
                // sub-object, i640nr, i200nr, i202nr, t202code and spnr, and the first rule of the
                // run supplies the three descriptions. Rules that differ only in t200code share
                // one row.
                string newSeq1= i600 + "xx" + i500 + "xx" + rg.i640nr + "xx" + rg.i200nr + "xx" + rg.i202nr + "xx" + rg.t202code + "xx" + rg.spnr;
                if (vgl2!= newSeq1)
                {
                    // The text between spnr and the three descriptions comes from the string table
                    // instead of the usual ','.
                    cmd = Connector.NewCommand(StringTable.cau(12933) + EscapeQuotes(i400) + "','" + EscapeQuotes(i600) + "','" + EscapeQuotes(i500) + "','" + EscapeQuotes(RoomNumber) + "','" + EscapeQuotes(rg.i640nr) + "','" + EscapeQuotes(rg.i200nr) + "','" + EscapeQuotes(rg.i202nr) + "','" + EscapeQuotes(rg.t202code) + "','" + rg.spnr + StringTable.cau(13583) + EscapeQuotes(rg.t711omschr1) + "','" + EscapeQuotes(rg.t711omschr2) + "','" + EscapeQuotes(rg.t711omschr3) + "')");
                    if (rg.t711omschr3 != "DELETE")
                        Connector.DBmodify(cmd);
                    vgl2 = newSeq1;
                }
                if (rg.fotopaths.Count > 0)
                {
                    List<string> paths = rg.fotopaths;
                    for (int fp = 0; fp < paths.Count; fp++)
                    {
                        // Done for the first photo of the card only. It asks for the photo root
                        // when none was given, reads the photo numbers already in eb936, and
                        // creates the folder root + i600 + \ + i500.
                        if (!IsEb936)
                        {
                            
                            if (szFotoDir == "")
                            {
                                FolderBrowserDialog fbr = new FolderBrowserDialog();
                                // Cancel leaves szFotoDir empty, and so does a chosen folder that
                                // does not exist. With an empty root, no photo of this card is
                                // copied.
                                if (fbr.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                                {
                                    szFotoDir = fbr.SelectedPath + "\\";
                                    if (! Directory.Exists(szFotoDir))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Mapnaam " + szFotoDir + " is ongeldig", StringTable.cau(13820));
                                        szFotoDir = "";
                                    }
                                }
                            }
                            IsEb936 = true;
                            // NewCommand drops the query: prefix. The view is sorted on 336nummer
                            // so that Find can look up a number.
                            cmd = Connector.NewCommand("query:select * from eb936 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE");
                            cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                            cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                            cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                            cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                            iv = Connector.DBselect(cmd);
                            
                            dtView = new DataView(iv, "", "336nummer", DataViewRowState.CurrentRows);
                            // Any failure creating the folders sets Bijwerken to false, and then
                            // the photos of the whole card are skipped.
                            try
                            {
                                if (!Directory.Exists(szFotoDir+i600))
                                {
                                    Directory.CreateDirectory(szFotoDir + i600);
                                }
                                if (!Directory.Exists(szFotoDir + i600+"\\"+i500))
                                {
                                    Directory.CreateDirectory(szFotoDir + i600+"\\"+i500);
                                }
                                // E.g. root F:\fotos\, i600 A1 and i500 B2 give F:\fotos\A1\B2.
                                szTargetDir = szFotoDir + i600 + "\\" + i500;
                            }
                            catch
                            {
                                Bijwerken = false;
                            }
                        }
                        if (szFotoDir != "" && paths[fp] != "")
                        {
                            // When the first three characters of the path differ from szStart,
                            // they are replaced by it. Example: szStart D:\kaart\ and path
                            // E:\foto\1.jpg give D:\kaart\foto\1.jpg. A path shorter than three
                            // characters throws.
                            if (paths[fp].Substring(0, 3) != szStart)
                            {
                                paths[fp] = szStart + paths[fp].Substring(3);
                            }

                            string filDir = System.IO.Path.GetDirectoryName(paths[fp]);
                            string filNm = System.IO.Path.GetFileName(paths[fp]);
                            Console.WriteLine("File Path: " + filDir);
                            if (Bijwerken)
                            {
                                Console.WriteLine("Copy " + paths[fp]);
                                // A missing source file is only logged; it gets no number and no
                                // rows.
                                if (File.Exists(paths[fp]))
                                {
                                    Console.WriteLine("File exists");
                                    // Overwrites a file of the same name in the target folder.
                                    File.Copy(paths[fp], szTargetDir+"\\" + filNm, true);
                                    // Finds the lowest free four-digit photo number in the view:
                                    // with 0001 and 0002 present it gives 0003. Only the last four
                                    // digits are kept, so volgnr 10000 would give 0000.
                                    int volgnr = 1;
                                    string i360 = "";
                                    bool tt = true;
                                    while (tt)
                                    {
                                        i360 = "0000" + volgnr.ToString();
                                        i360 = i360.Substring(i360.Length - 4, 4);
                                        int ii = dtView.Find(i360);
                                        if (ii == -1)
                                        {
                                            tt = false;
                                        }
                                        volgnr++;
                                    }
                                    // The new number is added to the view so that later photos of
                                    // this card skip it. The row goes only into the in-memory
                                    // table.
                                    DataRowView dtRowNew = dtView.AddNew();
                                    dtRowNew["336nummer"] = i360;
                                    dtRowNew.EndEdit();
                                    // First statement links the photo number to the rule. It is
                                    // skipped for a rule marked DELETE.
                                    cmd = Connector.NewCommand(StringTable.cau(13335)
                                                             + EscapeQuotes(i400) + "','"
                                                             + EscapeQuotes(i600) + "','"
                                                             + EscapeQuotes(i500) + "','"
                                                             + EscapeQuotes(RoomNumber) + "','"
                                                             + EscapeQuotes(rg.i640nr) + "','"
                                                             + EscapeQuotes(rg.i200nr) + "','"
                                                             + EscapeQuotes(rg.i202nr) + "','"
                                                             + EscapeQuotes(rg.t202code) + "','"
                                                             + rg.spnr + "','"
                                                             + EscapeQuotes(rg.t200code) + "','"
                                                             + EscapeQuotes(RoomNumber) + StringTable.cau(6227)
                                                             + i360
                                                             + "')");
                                    Console.WriteLine(cmd.CommandText);
                                    if (rg.t711omschr3 != "DELETE")
                                    {
                                        Connector.DBmodify(cmd);

                                    }
                                    // Second statement records the photo under its number, with
                                    // the path relative to the photo root, e.g. A1\B2\1.jpg for
                                    // root F:\fotos\. It runs whatever t711omschr3 holds.
                                    cmd = Connector.NewCommand(StringTable.cau(13538)
                                                             + EscapeQuotes(i400) + "','"
                                                             + EscapeQuotes(i600) + "','"
                                                             + EscapeQuotes(i500) + "','"
                                                             + EscapeQuotes(RoomNumber) + StringTable.cau(6227)
                                                             + i360 + "','"
                                                             + EscapeQuotes(rg.i200nr) + "','"
                                                             + EscapeQuotes(rg.i202nr) + "','"
                                                             + EscapeQuotes(rg.t202code) + "','"
                                                             + rg.spnr + "','"
                                                             + EscapeQuotes((szTargetDir + "\\" + filNm).Substring(szFotoDir.Length)) + "','"
                                                             + EscapeQuotes(rg.t200code) + "','"
                                                             + EscapeQuotes(RoomNumber)
                                                             + "')");
                                    Console.WriteLine(cmd.CommandText);
                                    Connector.DBmodify(cmd);
                                }
                                else
                                {
                                    Console.WriteLine("File is corrupted");
                                }
                            }
                        }
                    }
                }

            }
        }

        if (Bijwerken == false)
        {
            // Shown once per card when the photo folders could not be made.
            MessageBox.Show(StringTable.cau(14183), StringTable.cau(13820));
        }
        // Any error text is shown and makes the result false, even after all rules were written.
        if (szFilterError != "")
        {
            System.Windows.Forms.MessageBox.Show(szFilterError);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Imports several card files over one connection, with the same steps per file as ImportCard.
    /// A folder picked in the dialog carries over to later files, because szFotoDir keeps its new
    /// value. A folder failure goes into the error text with the file name. Errors are shown once
    /// at the end and the result is true. A file that cannot be read returns false at once, leaving
    /// later files unread and the collected errors unshown.
    /// </summary>
    public bool ImportCards(string[] szFilenames, string szFilter, string szDir, bool bProviderSql, string szFotoDir)
    {
        this.Connect(szFilter, bProviderSql);
        string szFilterError = "";
        bool bIs634found = true;
        for (int f = 0; f < szFilenames.Length; f++)
        {
            string szFilename = szFilenames[f];
            // IsEb936 and Bijwerken start over for each file, so eb936 is read and the folders are
            // made again per card.
            bool IsEb936 = false;

            string szStart = szFilename.Substring(0, szFilename.IndexOf("\\"));
            Console.WriteLine(szStart);
            szFotoDir = szFotoDir.Trim();
            DataTable iv = new DataTable();

            DataView dtView = null;
            string szTargetDir = "";
            szStart = System.IO.Path.GetDirectoryName(szFilename);
            if (!szStart.EndsWith("\\"))
                szStart = szStart + "\\";
            bool Bijwerken = true;

            try
            {
                using (FileStream fs = File.OpenRead(szFilename))
                {
                    XmlSerializer xSz = new XmlSerializer(typeof(Meetkaart));
                    using (StreamReader sw = new StreamReader(fs))
                    using (XmlReader xr = XmlReader.Create(sw, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        // Card is overwritten per file. After the loop it holds the last file
                        // read, or null when that file's object was missing.
                        this.Card = xSz.Deserialize(xr) as Meetkaart;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            string i400 = Card.vgo.i400code.Trim();
            string i600 = Card.vgo.i600code.Trim();
            string i500 = Card.vgo.i500code.Trim();
            // As in ImportCard, BuildingCode replaces the card's code, so every file is checked
            // against the same szDir.
            i400 = BuildingCode;

            string inspecteur = "";
            string inspectiedatum = "";
            string omstandigheid = "";
            try
            {
                inspecteur = Card.vgo.inspecteur.Trim();
                inspectiedatum = Card.vgo.inspectiedatum.Trim();
                omstandigheid = Card.vgo.omstandigheid.Trim();
                if (inspectiedatum.IndexOf(' ') > -1)
                    inspectiedatum = inspectiedatum.Substring(0, inspectiedatum.IndexOf(' '));
            }
            catch
            {

            }
            if (i400 != szDir.Trim())
                szFilterError = szFilterError + " '" + szDir.Trim() + "'<> '" + i400 + "'!";
            DbCommand cmd = Connector.NewCommand("select * from eb634 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500");
            cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
            cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
            cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
            DataTable dt = Connector.DBselect(cmd);
            bIs634found = true;
            if (dt.Rows.Count == 0)
            {
                _card = null;
                szFilterError = szFilterError + i600 + " " + i500 + StringTable.cau(3595);
                bIs634found = false;
            }
            dt.Dispose();

            if (bIs634found)
            {
                cmd = Connector.NewCommand("select * from eb639 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:I220CODE");
                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                dt = Connector.DBselect(cmd);
                // Same create-or-reset of the room as in ImportCard, under the same RoomNumber for
                // every file.
                if (dt.Rows.Count == 0)
                {
                    cmd = Connector.NewCommand("insert into eb639 (i400code,i600code,i500code,I220CODE) values(:i400,:i600,:i500,:i220)");
                    cmd.Parameters.Add(Connector.NewParameter("i400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("i600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("i500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("i220", RoomNumber));
                    Connector.DBmodify(cmd);
                    if (omstandigheid != "" || inspectiedatum != "")
                    {
                        if (inspectiedatum == "")
                        {
                            DateTime dtCurrent = DateTime.Now;
                            inspectiedatum = dtCurrent.ToShortDateString();
                        }
                        cmd = Connector.NewCommand("insert into CMCA (i400code,i600code,i500code,i220code,vultype,VTEKST,VDATUM) values(:i400,:i600,:i500,:i220,:VULTYPE,:VTEKST,:VDATUM)");
                        cmd.Parameters.Add(Connector.NewParameter("i400", i400));
                        cmd.Parameters.Add(Connector.NewParameter("i600", i600));
                        cmd.Parameters.Add(Connector.NewParameter("i500", i500));
                        cmd.Parameters.Add(Connector.NewParameter("i220", RoomNumber));
                        cmd.Parameters.Add(Connector.NewParameter("VULTYPE", "VB"));
                        cmd.Parameters.Add(Connector.NewParameter("VTEKST", omstandigheid));
                        cmd.Parameters.Add(Connector.NewParameter("VDATUM", inspectiedatum));
                        Connector.DBmodify(cmd);
                    }
                    if (inspecteur != "")
                    {
                        cmd = Connector.NewCommand("update CMCA set IDENTIF='test' where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE and VULTYPE='VB' and IDENTIF is null");
                        cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                        cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                        cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                        cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                        Connector.DBmodify(cmd);
                        cmd = Connector.NewCommand("update CMCA set IDENTIF=:SPECIAAL where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE and VULTYPE=:VB");
                        cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                        cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                        cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                        cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                        cmd.Parameters.Add(Connector.NewParameter("VB", "VB"));
                        cmd.Parameters.Add(Connector.NewParameter("SPECIAAL", inspecteur));
                        Connector.DBmodify(cmd);
                    }
                }
                else
                {
                    cmd = Connector.NewCommand("update eb639 set I220OMSCHR=null where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:I220CODE");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    Connector.DBmodify(cmd);
                    cmd = Connector.NewCommand("update CMCA set vtekst=null,vdatum=null where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    Connector.DBmodify(cmd);
                    cmd = Connector.NewCommand("update CMCA set IDENTIF='test' where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    Connector.DBmodify(cmd);
                    cmd = Connector.NewCommand("update eb639 set SPECIAAL=null where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and I220CODE=:I220CODE");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    Connector.DBmodify(cmd);
                    cmd = Connector.NewCommand(StringTable.cau(12377) + ":gb400 and i600code=:gb600 and i500code=:gb500" + StringTable.cau(12389) + ":I220CODE");
                    cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                    cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                    cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                    cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                    Connector.DBmodify(cmd);
                }
                List<MeetkaartRegel> regels = Card.regels.OrderBy(lw => lw.i640nr).ThenBy(lw => lw.i200nr).ThenBy(lw => lw.i202nr).ThenBy(lw => lw.t202code).ThenBy(lw => lw.spnr).ThenBy(lw => lw.t200code).ToList();
                string vgl1 = "";
                int seqNr = 0;
                // Same renumbering as in ImportCard, but vgl1 is set on every rule. Because newSeq
                // is built before spnr changes, equal rules with spnr 5 still end as 5, 6 and 7.
                for (int i = 0; i < regels.Count; i++)
                {
                    MeetkaartRegel rg = regels[i];
                    string newSeq = rg.i640nr + "" + rg.i200nr + "" + rg.i202nr + "" + rg.t202code + "" + rg.spnr + "" + rg.t200code;
                    if (newSeq == vgl1)
                    {
                        rg.spnr += seqNr;
                        seqNr++;
                    }
                    else
                    {
                        seqNr = 1;
                    }
                    vgl1 = newSeq;
                }

                List<MeetkaartRegel> regels2 = Card.regels.OrderBy(lw => lw.i640nr).ThenBy(lw => lw.i200nr).ThenBy(lw => lw.i202nr).ThenBy(lw => lw.t202code).ThenBy(lw => lw.spnr).ThenBy(lw => lw.t200code).ToList();

                string vgl2 = "";
                for (int i = 0; i < regels2.Count; i++)
                {
                    MeetkaartRegel rg = regels2[i];
                    string aspect1 = "";
                    if (rg.aspect == null)
                        rg.aspect = "";
                    if (rg.aspect == "" || rg.aspect.ToString().Trim().Length > 2)
                    {
                        string values = EscapeQuotes(i400) + "','"
                                      + EscapeQuotes(i600) + "','"
                                      + EscapeQuotes(i500) + "','"
                                      + EscapeQuotes(RoomNumber) + "','"
                                      + EscapeQuotes(rg.i640nr) + "','"
                                      + EscapeQuotes(rg.i200nr) + "','"
                                      + EscapeQuotes(rg.i202nr) + "','"
                                      + EscapeQuotes(rg.t202code) + "','"
                                      + rg.spnr + "','"
                                      + EscapeQuotes(rg.eenheid) + "','"
                                      + rg.hoeveelheid + "','"
                                      + EscapeQuotes(rg.t200code) + "','"
                                      + EscapeQuotes(rg.t214code) + "','"
                                      + rg.omvang + "','"
                                      + rg.vwaarde + "','"
                                      + rg.bouwjaar + "')";
                        aspect1 = StringTable.cau(12318) + values;

                        cmd = Connector.NewCommand(StringTable.cau(12318) + values);
                    }
                    else
                    {
                        string aspect2 = "";
                        string aspect3 = "";
                        if (rg.aspect.ToString().Length > 0)
                            aspect2 = rg.aspect.ToString().Substring(0, 1);
                        if (rg.aspect.ToString().Length > 1)
                            aspect3 = rg.aspect.ToString().Substring(1, 1);
                        string values = EscapeQuotes(i400) + "','"
                                      + EscapeQuotes(i600) + "','"
                                      + EscapeQuotes(i500) + "','"
                                      + EscapeQuotes(RoomNumber) + "','"
                                      + EscapeQuotes(rg.i640nr) + "','"
                                      + EscapeQuotes(rg.i200nr) + "','"
                                      + EscapeQuotes(rg.i202nr) + "','"
                                      + EscapeQuotes(rg.t202code) + "','"
                                      + rg.spnr + "','"
                                      + EscapeQuotes(rg.eenheid) + "','"
                                      + rg.hoeveelheid + "','"
                                      + EscapeQuotes(rg.t200code) + "','"
                                      + EscapeQuotes(rg.t214code) + "','"
                                      + rg.omvang + "','"
                                      + EscapeQuotes(aspect2) + "','"
                                      + EscapeQuotes(aspect3) + "','"
                                      + rg.vwaarde + "','"
                                      + rg.bouwjaar + "')";
                        aspect1 = StringTable.cau(12477) + values;
                        cmd = Connector.NewCommand(StringTable.cau(13250) + values);
                    }
                    Console.WriteLine(aspect1);
                    if (rg.t711omschr3 != "DELETE")
                        Connector.DBmodify(cmd);
                    // Toevoeging tekst
                    if (rg.toelichting.Count > 0)
                    {
                        List<string> tekst1 = rg.toelichting;
                        int regelnr = 1;
                        for (int tk = 0; tk < tekst1.Count; tk++)
                        {
                            if (tekst1[tk] != "")
                            {
                                tekst1[tk] = EscapeQuotes(tekst1[tk]);
                                cmd = Connector.NewCommand(StringTable.cau(12801) + EscapeQuotes(i400) + "','" + EscapeQuotes(i600) + "','" + EscapeQuotes(i500) + "','" + EscapeQuotes(RoomNumber) + "','" + EscapeQuotes(rg.i640nr) + "','" + EscapeQuotes(rg.i200nr) + "','" + EscapeQuotes(rg.i202nr) + "','" + EscapeQuotes(rg.t202code) + "','" + rg.spnr + "','" + EscapeQuotes(rg.t200code) + "','" + regelnr.ToString() + "','" + tekst1[tk] + "')");
                                if (rg.t711omschr3 != "DELETE")
                                    Connector.DBmodify(cmd);
                                regelnr++;
                            }
                        }
                    }
                    string newSeq1 = i600 + "xx" + i500 + "xx" + rg.i640nr + "xx" + rg.i200nr + "xx" + rg.i202nr + "xx" + rg.t202code + "xx" + rg.spnr;
                    if (vgl2 != newSeq1)
                    {
                        cmd = Connector.NewCommand(StringTable.cau(12933) + EscapeQuotes(i400) + "','" + EscapeQuotes(i600) + "','" + EscapeQuotes(i500) + "','" + EscapeQuotes(RoomNumber) + "','" + EscapeQuotes(rg.i640nr) + "','" + EscapeQuotes(rg.i200nr) + "','" + EscapeQuotes(rg.i202nr) + "','" + EscapeQuotes(rg.t202code) + "','" + rg.spnr + StringTable.cau(13583) + EscapeQuotes(rg.t711omschr1) + "','" + EscapeQuotes(rg.t711omschr2) + "','" + EscapeQuotes(rg.t711omschr3) + "')");
                        if (rg.t711omschr3 != "DELETE")
                            Connector.DBmodify(cmd);
                        vgl2 = newSeq1;
                    }
                    if (rg.fotopaths.Count > 0)
                    {
                        List<string> paths = rg.fotopaths;
                        for (int fp = 0; fp < paths.Count; fp++)
                        {
                            if (!IsEb936)
                            {

                                // A folder picked here becomes szFotoDir for the remaining files
                                // as well.
                                if (szFotoDir == "")
                                {
                                    FolderBrowserDialog fbr = new FolderBrowserDialog();
                                    if (fbr.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                                    {
                                        szFotoDir = fbr.SelectedPath + "\\";
                                        if (!Directory.Exists(szFotoDir))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Mapnaam " + szFotoDir + " is ongeldig", StringTable.cau(13820));
                                            szFotoDir = "";
                                        }
                                    }
                                }
                                IsEb936 = true;
                                cmd = Connector.NewCommand("query:select * from eb936 where i400code=:gb400 and i600code=:gb600 and i500code=:gb500 and i220code=:I220CODE");
                                cmd.Parameters.Add(Connector.NewParameter("gb400", i400));
                                cmd.Parameters.Add(Connector.NewParameter("gb600", i600));
                                cmd.Parameters.Add(Connector.NewParameter("gb500", i500));
                                cmd.Parameters.Add(Connector.NewParameter("I220CODE", RoomNumber));
                                iv = Connector.DBselect(cmd);

                                dtView = new DataView(iv, "", "336nummer", DataViewRowState.CurrentRows);
                                try
                                {
                                    if (!Directory.Exists(szFotoDir + i600))
                                    {
                                        Directory.CreateDirectory(szFotoDir + i600);
                                    }
                                    if (!Directory.Exists(szFotoDir + i600 + "\\" + i500))
                                    {
                                        Directory.CreateDirectory(szFotoDir + i600 + "\\" + i500);
                                    }
                                    szTargetDir = szFotoDir + i600 + "\\" + i500;
                                }
                                catch
                                {
                                    Bijwerken = false;
                                }
                            }
                            if (szFotoDir != "" && paths[fp] != "")
                            {
                                // Same path rewrite as in ImportCard: the first three characters
                                // are replaced by the card file's folder.
                                if (paths[fp].Substring(0, 3) != szStart)
                                {
                                    paths[fp] = szStart + paths[fp].Substring(3);
                                }

                                string filDir = System.IO.Path.GetDirectoryName(paths[fp]);
                                string filNm = System.IO.Path.GetFileName(paths[fp]);
                                Console.WriteLine("File Path: " + filDir);
                                if (Bijwerken)
                                {
                                    Console.WriteLine("Copy " + paths[fp]);
                                    if (File.Exists(paths[fp]))
                                    {
                                        Console.WriteLine("File exists");
                                        File.Copy(paths[fp], szTargetDir + "\\" + filNm, true);
                                        int volgnr = 1;
                                        string i360 = "";
                                        bool tt = true;
                                        while (tt)
                                        {
                                            i360 = "0000" + volgnr.ToString();
                                            i360 = i360.Substring(i360.Length - 4, 4);
                                            // Lowest free four-digit number, as in ImportCard; the
                                            // view is rebuilt per file from eb936.
                                            int ii = dtView.Find(i360);
                                            if (ii == -1)
                                            {
                                                tt = false;
                                            }
                                            volgnr++;
                                        }
                                        DataRowView dtRowNew = dtView.AddNew();
                                        dtRowNew["336nummer"] = i360;
                                        dtRowNew.EndEdit();
                                        cmd = Connector.NewCommand(StringTable.cau(13335)
                                                                 + EscapeQuotes(i400) + "','"
                                                                 + EscapeQuotes(i600) + "','"
                                                                 + EscapeQuotes(i500) + "','"
                                                                 + EscapeQuotes(RoomNumber) + "','"
                                                                 + EscapeQuotes(rg.i640nr) + "','"
                                                                 + EscapeQuotes(rg.i200nr) + "','"
                                                                 + EscapeQuotes(rg.i202nr) + "','"
                                                                 + EscapeQuotes(rg.t202code) + "','"
                                                                 + rg.spnr + "','"
                                                                 + EscapeQuotes(rg.t200code) + "','"
                                                                 + EscapeQuotes(RoomNumber) + StringTable.cau(6227)
                                                                 + i360
                                                                 + "')");
                                        Console.WriteLine(cmd.CommandText);
                                        if (rg.t711omschr3 != "DELETE")
                                        {
                                            Connector.DBmodify(cmd);

                                        }
                                        cmd = Connector.NewCommand(StringTable.cau(13538)
                                                                 + EscapeQuotes(i400) + "','"
                                                                 + EscapeQuotes(i600) + "','"
                                                                 + EscapeQuotes(i500) + "','"
                                                                 + EscapeQuotes(RoomNumber) + StringTable.cau(6227)
                                                                 + i360 + "','"
                                                                 + EscapeQuotes(rg.i200nr) + "','"
                                                                 + EscapeQuotes(rg.i202nr) + "','"
                                                                 + EscapeQuotes(rg.t202code) + "','"
                                                                 + rg.spnr + "','"
                                                                 + EscapeQuotes((szTargetDir + "\\" + filNm).Substring(szFotoDir.Length)) + "','"
                                                                 + EscapeQuotes(rg.t200code) + "','"
                                                                 + EscapeQuotes(RoomNumber)
                                                                 + "')");
                                        Console.WriteLine(cmd.CommandText);
                                        Connector.DBmodify(cmd);
                                    }
                                    else
                                    {
                                        Console.WriteLine("File is corrupted");
                                    }
                                }
                            }
                        }
                    }

                }
                // A file whose photo folders could not be made is named in the error text.
                if (!Bijwerken)
                    szFilterError = szFilterError + szFilenames[f] + StringTable.cau(14131);
            }
        }

        if (szFilterError != "")
        {
            System.Windows.Forms.MessageBox.Show(szFilterError);
        }
        // True even when errors were shown; only an unreadable file gives false.
        return true;
    }

    /// <summary>
    /// Prepares a value for a quoted SQL literal by doubling each single quote and trimming outer
    /// spaces, e.g. "d'Arc " gives "d''Arc". Null or empty input gives null, which string
    /// concatenation turns into empty text, so the literal becomes ''.
    /// </summary>
    private string EscapeQuotes(string txt)
    {
        bool vw = string.IsNullOrEmpty(txt);
        if (!vw)
        {
            bool pos = txt.Contains("'");
            if (pos)
            {
                txt = txt.Replace("'", "''");
            }
            if (txt.Contains(@"\"))
            {
                txt = txt.Replace(@"\", @"\");
            }
            return txt.Trim();
        }
        else
        {
            return null;
        }
    }
}
