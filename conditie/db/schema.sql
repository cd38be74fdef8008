-- Tables and columns that the program's plain SQL names (conditie/src), one table each, loaded into
-- the database `funet` by setup.sh. Names are taken as the code writes them; the server runs with
-- lower_case_table_names=1, so a table the code spells in two ways (Conditie/conditie, ConditieMeting/
-- CONDITIEMETING) is one table. Columns are VARCHAR(100) unless the code uses them as numbers (INT) or
-- dates (DATETIME). A table whose SQL names no column has one column named after the table. P12 and
-- C5012TabelKolommen are the tables the code names after the client code (12, see rows.sql).

-- start-up: conditie.cs, _NewTables.cs, conditie.ObjectList.cs
CREATE TABLE I601 (CONVERSIECK VARCHAR(100), ORGTABLE VARCHAR(100), objectcode VARCHAR(100), letmeteruser VARCHAR(100), peilruimtelock VARCHAR(100), benaming VARCHAR(100), USERV1 VARCHAR(100));
CREATE TABLE I602 (RD02L1NR VARCHAR(100));
CREATE TABLE I603 (sys VARCHAR(100), ID03ID VARCHAR(100));
CREATE TABLE I603EH (DS03ID58 VARCHAR(100), DS03ID59 VARCHAR(100), DS03ID60 VARCHAR(100), DS03ID64 VARCHAR(100), ID03SYS VARCHAR(100));
CREATE TABLE TMPLST29 (FIELDR45 VARCHAR(100), FIELDR1 VARCHAR(100));
CREATE TABLE T232 (T232 VARCHAR(100));
CREATE TABLE T235 (T235 VARCHAR(100));
CREATE TABLE type_gebrek (type_gebrek VARCHAR(100));
CREATE TABLE gebrek (gebrek VARCHAR(100));
CREATE TABLE type_opslagtabel (type_opslagtabel VARCHAR(100));
CREATE TABLE documenten (proname VARCHAR(100), d_opsnaam VARCHAR(100), d_rap VARCHAR(100), filedraai VARCHAR(100), filenaam VARCHAR(100), fileserver VARCHAR(100), d_docnaam VARCHAR(100), d_path VARCHAR(100));
CREATE TABLE v_objecten_gegevens (objnr VARCHAR(100), volgnr VARCHAR(100), direct_afvoer VARCHAR(100), huishoud_afvoer VARCHAR(100), hemelwater_afvoer VARCHAR(100), indirect_afvoer VARCHAR(100), afvoer_stelsel VARCHAR(100), relining_toestand VARCHAR(100), belegging VARCHAR(100), watergang VARCHAR(100));
CREATE TABLE C5012TabelKolommen (kenm600 VARCHAR(100), naam VARCHAR(100));
-- commands/sqlcommands.cs
CREATE TABLE I240 (I241 VARCHAR(100), I600 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE I241 (I400 VARCHAR(100), I600 VARCHAR(100), I241 VARCHAR(100), prio VARCHAR(100), kwal VARCHAR(100));
CREATE TABLE I231 (I400 VARCHAR(100), I231 VARCHAR(100));
CREATE TABLE I600 (I600 VARCHAR(100), I241 VARCHAR(100), I231 VARCHAR(100));
CREATE TABLE I260 (I400 VARCHAR(100), I261 VARCHAR(100));
CREATE TABLE IS201 (I400 VARCHAR(100), IS2BNO VARCHAR(100), IS2BTX VARCHAR(100));
CREATE TABLE T720 (i400 VARCHAR(100), i600 VARCHAR(100), i241 VARCHAR(100), t720 VARCHAR(100), t721 VARCHAR(100), T700 VARCHAR(100), t722 VARCHAR(100), t723 VARCHAR(100), t729 VARCHAR(100));
CREATE TABLE T721 (i400 VARCHAR(100), i600 VARCHAR(100), i241 VARCHAR(100), t720 VARCHAR(100), t721 VARCHAR(100), T700 VARCHAR(100), t722 VARCHAR(100), t723 VARCHAR(100), t729 VARCHAR(100), Groepnummer VARCHAR(100), Gewogen VARCHAR(100), Schaalbalk VARCHAR(100), Aanvullend VARCHAR(100), Conditiesymbool VARCHAR(100), Richting VARCHAR(100), Gebrekcode VARCHAR(100), TekstkleurRGB VARCHAR(100), Stroomloos VARCHAR(100), Opmerking VARCHAR(100), Kritiek VARCHAR(100), Conditietekst VARCHAR(100), Herstelkosten VARCHAR(100), Herstelbedrag VARCHAR(100), Winr VARCHAR(100), Risico VARCHAR(100));
CREATE TABLE OSM11 (I400 VARCHAR(100), I600 VARCHAR(100), I241 VARCHAR(100), t700 VARCHAR(100));
CREATE TABLE CM001 (CM001 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM002 (CM002 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM003 (CM003 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM004 (CM004 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM005 (CM005 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM006 (CM006 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM007 (CM007 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CM008 (CM008 VARCHAR(100), I400 VARCHAR(100));
CREATE TABLE CO005 (CO005 VARCHAR(100), I400 VARCHAR(100));
-- conditie.EditElements.cs
CREATE TABLE klantaanlg (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100));
CREATE TABLE afdeling (vrijcode VARCHAR(100));
CREATE TABLE locatie (c_vrijcod VARCHAR(100));
CREATE TABLE objreg (vrijcode VARCHAR(100));
CREATE TABLE model (vrijcode VARCHAR(100));
CREATE TABLE cm_legenda (c_vrijcod VARCHAR(100), c_nr VARCHAR(100), c_legenda VARCHAR(100));
CREATE TABLE cm_classificatie (vrijcode VARCHAR(100), c_klasse VARCHAR(100), c_aut_class VARCHAR(100));
CREATE TABLE cm_subclassificatie (c_vrijcod VARCHAR(100), c_klasse VARCHAR(100), c_nr VARCHAR(100), c_aut_class VARCHAR(100));
CREATE TABLE cm_objectcode (vrijcode VARCHAR(100), c_nr VARCHAR(100), c_legenda VARCHAR(100));
CREATE TABLE cm_conditieregel (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), klnr VARCHAR(100), opmerking VARCHAR(100), cic_code VARCHAR(100), cic_naam VARCHAR(100), afdeling VARCHAR(100), c_nr VARCHAR(100), objvrijcode_nieuw VARCHAR(100), type_meting VARCHAR(100), gebruiker VARCHAR(100));
CREATE TABLE cm_gebrek (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), gebrek VARCHAR(100), oorzaak VARCHAR(100), opmerking VARCHAR(100), c_nr VARCHAR(100));
CREATE TABLE cm_foto (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), c_nr VARCHAR(100));
CREATE TABLE cm_document (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), c_nr VARCHAR(100));
CREATE TABLE cm_memo (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), c_nr VARCHAR(100));
CREATE TABLE cm_status (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), c_nr VARCHAR(100));
CREATE TABLE cm_parameter (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100));
CREATE TABLE cm_historie (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100));
CREATE TABLE cm_herstel (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100));
CREATE TABLE cm_meting (vrijcode VARCHAR(100), klantnr VARCHAR(100), objnr VARCHAR(100), regelnr VARCHAR(100), datum VARCHAR(100), klasse VARCHAR(100), subklasse VARCHAR(100), objvrijcode VARCHAR(100), object_nu VARCHAR(100), meting_key VARCHAR(100), global_id VARCHAR(100), loc_code VARCHAR(100), mdatum VARCHAR(100), starttijd VARCHAR(100), begintijd VARCHAR(100), weging_key INT);
-- conditie.Search.cs
CREATE TABLE cm_loc_m_foto (page_nr INT, loc_code VARCHAR(100));
-- conditie.EditDeleteCard.cs
CREATE TABLE conditie_hoofd (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT, datum VARCHAR(100), omstandigheden VARCHAR(100), opmerkingen VARCHAR(100), actief VARCHAR(100));
CREATE TABLE conditie_tekst (id INT AUTO_INCREMENT PRIMARY KEY, projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT, regelid VARCHAR(100), opmerking VARCHAR(100), soort INT);
CREATE TABLE conditie_foto (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT);
CREATE TABLE conditie_schade (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT);
CREATE TABLE conditie_fotometen (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT);
CREATE TABLE conditie_heeft_cob (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT);
CREATE TABLE conditie_actiehv (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT);
CREATE TABLE conditie_actiestrat (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT);
CREATE TABLE conditie_voorraad (projectnr INT, objectc VARCHAR(100), sobjectc VARCHAR(100), meting INT, actief VARCHAR(100));
-- conditie.Articles.cs
CREATE TABLE gebreken_artikel (klant VARCHAR(100), merk VARCHAR(100), type VARCHAR(100), maat VARCHAR(100), loopvlak VARCHAR(100), eu_label VARCHAR(100), max_belasting VARCHAR(100), max_snelheid VARCHAR(100), bouwjaar VARCHAR(100), artikel VARCHAR(100), info VARCHAR(100), opdatum VARCHAR(100), opadres VARCHAR(100), opplaats VARCHAR(100), opdoor VARCHAR(100), opprijs VARCHAR(100));
-- conditie.Backup.cs, conditie_conditie.cs (one table: conditie / Conditie)
CREATE TABLE conditie (kop VARCHAR(100), contr_id VARCHAR(100), stn_van VARCHAR(100), stn_tm VARCHAR(100), lft_van VARCHAR(100), lft_tm VARCHAR(100), btr_van VARCHAR(100), btr_tm VARCHAR(100), opm_blob VARCHAR(100), contrl_nm VARCHAR(100), total VARCHAR(100), p_belang VARCHAR(100), reg_omsch VARCHAR(100), bew_omsch VARCHAR(100), Inspecteur VARCHAR(100), Nr_provincie_conditie VARCHAR(100), Nr_gemeente_conditie VARCHAR(100), Conditiedatum VARCHAR(100), Nr_provincie VARCHAR(100), Nr_gemeente VARCHAR(100), Plaats VARCHAR(100), Eigenaar VARCHAR(100), Nummer VARCHAR(100), Meetpunt VARCHAR(100), Opstelpunt VARCHAR(100), Conditie_datum DATETIME, Inspecteur_User VARCHAR(100), ff VARCHAR(100), f VARCHAR(100), OPMERKING VARCHAR(100), OPMERKING2 VARCHAR(100));
CREATE TABLE Conditiepunten (Inspecteur VARCHAR(100), Nr_provincie_conditie VARCHAR(100), Nr_gemeente_conditie VARCHAR(100), Conditiedatum VARCHAR(100), Nr_provincie VARCHAR(100), Nr_gemeente VARCHAR(100), Plaats VARCHAR(100), Eigenaar VARCHAR(100), Nummer VARCHAR(100), Meetpunt VARCHAR(100), Opstelpunt VARCHAR(100));
CREATE TABLE Meetkaartjes (Inspecteur VARCHAR(100), Nr_provincie_conditie VARCHAR(100), Nr_gemeente_conditie VARCHAR(100), Conditiedatum VARCHAR(100), Nr_provincie VARCHAR(100), Nr_gemeente VARCHAR(100), Plaats VARCHAR(100), Eigenaar VARCHAR(100), Nummer VARCHAR(100), Meetpunt VARCHAR(100), Opstelpunt VARCHAR(100));
CREATE TABLE Boombeeld (Inspecteur VARCHAR(100), Nr_provincie_conditie VARCHAR(100), Nr_gemeente_conditie VARCHAR(100), Conditiedatum VARCHAR(100), Nr_provincie VARCHAR(100), Nr_gemeente VARCHAR(100), Plaats VARCHAR(100), Eigenaar VARCHAR(100), Nummer VARCHAR(100), Meetpunt VARCHAR(100), Opstelpunt VARCHAR(100));
CREATE TABLE Conditiegebreken (Inspecteur VARCHAR(100), Nr_provincie_conditie VARCHAR(100), Nr_gemeente_conditie VARCHAR(100), Conditiedatum VARCHAR(100), Nr_provincie VARCHAR(100), Nr_gemeente VARCHAR(100), Plaats VARCHAR(100), Eigenaar VARCHAR(100), Nummer VARCHAR(100), Meetpunt VARCHAR(100), Opstelpunt VARCHAR(100));
CREATE TABLE msys_gebrek_locaties (kop VARCHAR(100), riool VARCHAR(100), stn_van VARCHAR(100), stn_tm VARCHAR(100), vallft_van VARCHAR(100), vallft_tm VARCHAR(100), btr_van VARCHAR(100), btr_tm VARCHAR(100), opm_blob VARCHAR(100), vakdeel VARCHAR(100), locatie VARCHAR(100), omschrijving VARCHAR(100), opmerkingnr VARCHAR(100));
CREATE TABLE msys_gebrek_teksten (kop VARCHAR(100), riool VARCHAR(100), stn_van VARCHAR(100), stn_tm VARCHAR(100), vallft_van VARCHAR(100), vallft_tm VARCHAR(100), btr_van VARCHAR(100), btr_tm VARCHAR(100), opm_blob VARCHAR(100), omschrijving VARCHAR(100));
-- conditie.ConditionAndSettings.cs (CONDITIEMETING is the table of conditie.ElementReports.cs too)
CREATE TABLE MiddenLijn (klant_acc VARCHAR(100), prod_oms VARCHAR(100), constructie_cd VARCHAR(100), hfd_hoek_nr VARCHAR(100), alg_mlk_cd VARCHAR(100), `Dat Ck` VARCHAR(100));
CREATE TABLE `T-200` (klant_acc VARCHAR(100), prod_oms VARCHAR(100), constructie_cd VARCHAR(100), `MLK Cd` VARCHAR(100), alg_hfd_hoek_nr VARCHAR(100), alg_bestek_item_nr VARCHAR(100), hfd_hoek_nr VARCHAR(100), bestek_item_nr VARCHAR(100), element_nr VARCHAR(100), extra1 VARCHAR(100), extra2 VARCHAR(100), extra3 VARCHAR(100), bv_unit_Cd VARCHAR(100));
CREATE TABLE CONDITIEMETING (alg_prod_nr VARCHAR(100), alg_constructie_cd VARCHAR(100), alg_klant_acc VARCHAR(100), alg_cm_nr VARCHAR(100), Klant VARCHAR(100), I600 VARCHAR(100), I500 VARCHAR(100), DEEL VARCHAR(100), I300 VARCHAR(100), I150 VARCHAR(100), I152 VARCHAR(100), DATUM VARCHAR(100), KAST VARCHAR(100), I050 VARCHAR(100), ECODE VARCHAR(100), ARCODE VARCHAR(100), KARCODE VARCHAR(100), MPTNR VARCHAR(100));
CREATE TABLE CONDITIEMETING_OBJECT (alg_prod_nr VARCHAR(100), alg_constructie_cd VARCHAR(100), alg_klant_acc VARCHAR(100), alg_cm_nr VARCHAR(100), alg_hfd_hoek_nr VARCHAR(100), alg_bestek_item_nr VARCHAR(100), hfd_hoek_nr VARCHAR(100), bestek_item_nr VARCHAR(100), mlk_cd VARCHAR(100), element_nr VARCHAR(100), extra1 VARCHAR(100), extra2 VARCHAR(100), extra3 VARCHAR(100), modified VARCHAR(100), length VARCHAR(100));
CREATE TABLE CM_STANDAARD_VELD (klant_acc VARCHAR(100), standaard_veld_nr VARCHAR(100), element_nr VARCHAR(100), bestek_cd VARCHAR(100), constructie_cd VARCHAR(100), prod_oms VARCHAR(100), omschrijving VARCHAR(100));
-- conditie.ConditionReportData.cs
CREATE TABLE v04413 (CND_PROJECT VARCHAR(100), CND_PROEFNR VARCHAR(100), CND_REG_NR VARCHAR(100), CND_SJABLOON VARCHAR(100), V05202 VARCHAR(100), V05226 VARCHAR(100), V05337 VARCHAR(100), V07126 VARCHAR(100), V05264 VARCHAR(100));
CREATE TABLE v02850 (CND_PROJECT VARCHAR(100), CND_PROEFNR VARCHAR(100), CND_REG_NR VARCHAR(100), CND_SJABLOON VARCHAR(100), V05202 VARCHAR(100), V05226 VARCHAR(100), V05337 VARCHAR(100), V07126 VARCHAR(100), V05264 VARCHAR(100));
CREATE TABLE v04397 (CND_PROJECT VARCHAR(100), CND_PROEFNR VARCHAR(100), CND_REG_NR VARCHAR(100), SJABLOON VARCHAR(100), V06968 VARCHAR(100), V06945 VARCHAR(100), V05547 VARCHAR(100), V04339 VARCHAR(100), V04874 VARCHAR(100), V06181 VARCHAR(100), V09209 VARCHAR(100));
CREATE TABLE svc (CND_PROJECT VARCHAR(100), CND_PROEFNR VARCHAR(100), CND_REG_NR VARCHAR(100), V05547 VARCHAR(100));
CREATE TABLE svf (CND_PROJECT VARCHAR(100), CND_PROEFNR VARCHAR(100), CND_REG_NR VARCHAR(100), CND_SJABLOON VARCHAR(100), V05202 VARCHAR(100), V05226 VARCHAR(100), V05337 VARCHAR(100), V07126 VARCHAR(100), V05264 VARCHAR(100), V05911 VARCHAR(100));
CREATE TABLE v16325 (CND_PROJECT VARCHAR(100), CND_PROEFNR VARCHAR(100), CND_REG_NR VARCHAR(100), CND_SJABLOON VARCHAR(100), V05202 VARCHAR(100), V05226 VARCHAR(100), V05337 VARCHAR(100), V07126 VARCHAR(100), V05264 VARCHAR(100), V05911 VARCHAR(100));
-- conditie.ClipboardAndLinks.cs
CREATE TABLE tz1500 (gid VARCHAR(100), IND_KLANT VARCHAR(100), IND_OBJECT VARCHAR(100), IND_SUBOBJ VARCHAR(100), MK_NUM VARCHAR(100));
CREATE TABLE tw1250 (CD_DEEL VARCHAR(100), CD_ELEMENT VARCHAR(100), CD_RISICO VARCHAR(100), CD_COMP VARCHAR(100), CD_EVENT VARCHAR(100));
CREATE TABLE tw1200 (tw1200 VARCHAR(100));
CREATE TABLE tz1400 (tz1400 VARCHAR(100));
CREATE TABLE tw1102 (tw1102 VARCHAR(100));
CREATE TABLE tw1120 (tw1120 VARCHAR(100));
CREATE TABLE tw1500 (gid VARCHAR(100), IND_KLANT VARCHAR(100), IND_OBJECT VARCHAR(100), IND_SUBOBJ VARCHAR(100), MK_NUM VARCHAR(100));
CREATE TABLE tw1502 (IND_KLANT VARCHAR(100), IND_OBJECT VARCHAR(100), IND_SUBOBJ VARCHAR(100), MK_NUM VARCHAR(100), CD_DEEL VARCHAR(100), CD_ELEMENT VARCHAR(100), CD_COMP VARCHAR(100), CD_RISICO VARCHAR(100), CD_EVENT VARCHAR(100), GID_ACTIE VARCHAR(100), CD_ACTIE VARCHAR(100));
CREATE TABLE twh1502 (IND_KLANT VARCHAR(100), IND_OBJECT VARCHAR(100), IND_SUBOBJ VARCHAR(100), MK_NUM VARCHAR(100), CD_DEEL VARCHAR(100), CD_ELEMENT VARCHAR(100), CD_COMP VARCHAR(100), CD_RISICO VARCHAR(100), CD_EVENT VARCHAR(100), GID_ACTIE VARCHAR(100), CD_ACTIE VARCHAR(100));
-- conditie.EditConditions.cs
CREATE TABLE PVE (PVE_Klant VARCHAR(100), PVE_SObject_ID VARCHAR(100), PVE_Attr_ID VARCHAR(100), PVE_Sleutel3 VARCHAR(100), PVE_Sleutel4 VARCHAR(100), PVE_Sleutel5 VARCHAR(100), PVE_Sleutel6 VARCHAR(100), PVE_Sleutel7 VARCHAR(100), PVE_Sleutel8 VARCHAR(100), PVE_PrioDef VARCHAR(100), PVE_KwalDef VARCHAR(100), PVE_KwalNu VARCHAR(100), PVE_DateUpd DATETIME);
CREATE TABLE SObject (SObject_Klant VARCHAR(100));
CREATE TABLE Attribuut (Attr_Klant VARCHAR(100));
CREATE TABLE GewijzigdObject (GObject_Klant VARCHAR(100), GObject_ID VARCHAR(100), GObject_Attr_ID VARCHAR(100), GObject_Sleutel3 VARCHAR(100), GObject_Sleutel4 VARCHAR(100), GObject_Sleutel5 VARCHAR(100), GObject_Sleutel6 VARCHAR(100), GObject_Sleutel7 VARCHAR(100), GObject_Sleutel8 VARCHAR(100), GObject_WpId VARCHAR(100), GObject_MaintCost VARCHAR(100));
CREATE TABLE Diodates (DioVersion VARCHAR(12));
-- conditie.Comparison.cs
CREATE TABLE cm_meetca (projectnr VARCHAR(100), ref1 VARCHAR(100), datum VARCHAR(100), locatie VARCHAR(100), vnr VARCHAR(100), afstand VARCHAR(100), zijnwij VARCHAR(100), allesbehalve VARCHAR(100), hoofdprofielc VARCHAR(100), lipvak VARCHAR(100), spelingmanierlip VARCHAR(100), manierenmaat VARCHAR(100), conditievanmanieren VARCHAR(100), datumaanpassing VARCHAR(100), conditiewaarde VARCHAR(100), conditiewaardevoorw VARCHAR(100));
-- conditie.ElementReports.cs (ConditieMeting = CONDITIEMETING above)
CREATE TABLE ConditieRegel (Klant VARCHAR(100), I600 VARCHAR(100), I500 VARCHAR(100), DEEL VARCHAR(100), I300 VARCHAR(100), I150 VARCHAR(100), I152 VARCHAR(100), DATUM INT, KAST VARCHAR(100), I050 VARCHAR(100), VCODE VARCHAR(100), ECODE VARCHAR(100), ARCODE VARCHAR(100), ATEKST VARCHAR(100), KARCODE VARCHAR(100), KATEKST VARCHAR(100), JCODE VARCHAR(100), MECODE VARCHAR(100), PCODE VARCHAR(100), PTEKST VARCHAR(100), MTECHCODE VARCHAR(100), MCV VARCHAR(100), MCVTEKST VARCHAR(100), KCCODE VARCHAR(100), ONDZOEK VARCHAR(100), OPDRACHTGEVER VARCHAR(100), INVULLER VARCHAR(100), ATEXTNOTE VARCHAR(100), KTEXTNOTE VARCHAR(100), MPHOTOLOC VARCHAR(100));
-- conditie.MeasurementCards.cs
CREATE TABLE gebruiker_parameters (gebruiker VARCHAR(100), t70 VARCHAR(100), t43 VARCHAR(100), t7 VARCHAR(100), t4 VARCHAR(100));
CREATE TABLE gebruiker_parameters_vnr (gebruiker VARCHAR(100), t700 VARCHAR(100));
CREATE TABLE project (t100 VARCHAR(100), t95 VARCHAR(100));
CREATE TABLE cm_filternamen (t500 VARCHAR(100), t1691 VARCHAR(100), t1697 VARCHAR(100), t1736 VARCHAR(100), t1745 VARCHAR(100), t1641 VARCHAR(100), t1710 VARCHAR(100), t1615 VARCHAR(100), t1634 VARCHAR(100), t1645 VARCHAR(100), t1648 VARCHAR(100), t1682 VARCHAR(100), t1672 VARCHAR(100), t1680 VARCHAR(100), t1688 VARCHAR(100), t1618 VARCHAR(100), t1626 VARCHAR(100), t1635 VARCHAR(100), t1637 VARCHAR(100), t1658 VARCHAR(100));
CREATE TABLE cm_combined (t700 VARCHAR(100));
CREATE TABLE cm_meetkaart (t700 VARCHAR(100), t500 INT);
CREATE TABLE P12 (t100 VARCHAR(100), t200 VARCHAR(100), t400 VARCHAR(100), t1608 VARCHAR(100), t900 VARCHAR(100), t1000 VARCHAR(100), t1100 VARCHAR(100), t1300 VARCHAR(100), t1002 VARCHAR(100));
-- conditie.Charts.cs
CREATE TABLE m_foto (suppid_eigenschap VARCHAR(100), id_eigenschap VARCHAR(100), opname INT);
CREATE TABLE m_video (suppid_eigenschap VARCHAR(100), id_eigenschap VARCHAR(100), volgorde INT, video_naam VARCHAR(100), opname INT);
-- inspectie_wijzig.cs
CREATE TABLE faalsoort (fs_aantal_org VARCHAR(100), fs_klant VARCHAR(100), fs_volgord VARCHAR(100), fsomschrijving VARCHAR(100));
-- usercontrols/klassiek_wijzig.cs
CREATE TABLE modelmeting (moklantcode INT, moobjectcode INT, mosubobjectcode INT, mocodedata INT, omschrijving VARCHAR(100), rissicode VARCHAR(100));
CREATE TABLE bPads (BPKLANTCODE INT, BPOBJECTCODE INT, BPSUBOBJECTCODE INT, BPMATTYPECODE INT, BPSERIAL VARCHAR(100), BPMATAPPCODE VARCHAR(100), BPFACTAPPCODE VARCHAR(100), BPFACTTYPECODE VARCHAR(100), BPALGAPPCODE VARCHAR(100), BPRISSICODE VARCHAR(100));
-- MeasurementCardImporter.cs
CREATE TABLE eb636 (i400code INT, i600code INT, i500code INT, I220CODE VARCHAR(100), I220OMSCHR VARCHAR(100));
CREATE TABLE eb639 (i400code INT, i600code INT, i500code INT, I220CODE VARCHAR(100), I220OMSCHR VARCHAR(100), SPECIAAL VARCHAR(100));
CREATE TABLE eb634 (i400code INT, i600code INT, i500code INT, i600naam VARCHAR(100), i600adres VARCHAR(100), i600plaats VARCHAR(100), i600postcode VARCHAR(100), i500omschr VARCHAR(100));
CREATE TABLE eb629 (i400code INT, i600code INT, i500code INT, i220code VARCHAR(100), i220omschr VARCHAR(100));
CREATE TABLE eb936 (i400code INT, i600code INT, i500code INT, i220code VARCHAR(100), `336nummer` VARCHAR(100));
CREATE TABLE ebt727 (i400code INT, i600code INT, i500code INT, I220CODE VARCHAR(100), t220code INT, aspect VARCHAR(100), BOEI VARCHAR(100), ARTIKEL_EENHEID VARCHAR(100), ARTIKEL_AANTAL INT, i200nr VARCHAR(100), i202nr VARCHAR(100), i640nr VARCHAR(100), k320wkode INT, SPNR INT, t200code VARCHAR(100), t202code VARCHAR(100), t208code INT, k210code VARCHAR(100), vwaarde INT, k012bj INT, k210omschr1 VARCHAR(100), k210omschr2 VARCHAR(100), KIDENTIF VARCHAR(100));
CREATE TABLE ebt835 (i400code INT, i200nr VARCHAR(100), i202nr VARCHAR(100), T220CODE VARCHAR(100));
CREATE TABLE ebt830 (i400code INT, t202code VARCHAR(100), t202expl VARCHAR(100));
CREATE TABLE CMCA (i400code INT, i600code INT, i500code INT, i220code VARCHAR(100), vultype VARCHAR(100), VTEKST VARCHAR(100), VDATUM VARCHAR(100), IDENTIF VARCHAR(100));
-- conditie.ElementList.cs (_Fill_List)
CREATE TABLE q280cond_metm (q280cond_meting VARCHAR(100), q280onderdeel_id VARCHAR(100), q280equipnr VARCHAR(100), q280tekst VARCHAR(100), q280inspvdd VARCHAR(100), q280coderingsinspvdd VARCHAR(100), q280sgrinsp VARCHAR(100), q280watter_id VARCHAR(100), q280insp_datum VARCHAR(100));
CREATE TABLE q487bwrk_onderd (q487onderdeel_id VARCHAR(100), q487onderdeel VARCHAR(100));
CREATE TABLE R_EXP_FOTO_FILTERNAAM (STR_NUMMER VARCHAR(100), BOG_LETTER VARCHAR(100), BOG_CIJFER VARCHAR(100), LOCATIE VARCHAR(100), q467oms_veld_1pnt2 VARCHAR(100), q459material VARCHAR(100));
CREATE TABLE r_datadossier_2 (hfe_control VARCHAR(100), hfe_gef_opm VARCHAR(100), hfe_geb_code VARCHAR(100), hfe_inspvdd_am_c VARCHAR(100), hfe_nummer VARCHAR(100), hfe_nr_vo VARCHAR(100), max_wkr VARCHAR(100), q280_onderh_opm VARCHAR(100), q280_onv_pr_kw VARCHAR(100), q280beoord VARCHAR(100), q280beoord_vch_waarde VARCHAR(100), q280cob VARCHAR(100), q280gecontr VARCHAR(100), q280insp_datum VARCHAR(100), q280opmerkingen VARCHAR(100), q280watwerdgedaan_id VARCHAR(100), q280aantalsoort VARCHAR(100), q280cond_meting VARCHAR(100), q280datum_gewerkt VARCHAR(100), q280e__opm VARCHAR(100), q280equipnr VARCHAR(100), q280equipsrtment VARCHAR(100), q280eqzelfdpl_j_n VARCHAR(100), q280etopm VARCHAR(100), q280gebr_code_lft VARCHAR(100), q280gebrek_sgr_c VARCHAR(100), q280gedaan_watter VARCHAR(100), q280gef_v_vdsrt_c_fot VARCHAR(100), q280gew_gm_f_e VARCHAR(100), q280gew_gm_f_f VARCHAR(100), q280gew_gm_f_infra VARCHAR(100), q280gew_gm_f_mat VARCHAR(100), q280gew_gm_f_pap VARCHAR(100), q280gew_gm_f_v VARCHAR(100), q280gew_gm_waarde VARCHAR(100), q280gew_gm_w_wat VARCHAR(100), q280glasb VARCHAR(100), q280goedger_gewerkt VARCHAR(100), q280groepsstoring VARCHAR(100), q280handm_oversteken_kode VARCHAR(100), q280hfsgmsrt_c_fotogr VARCHAR(100), q280inspruimtelijke VARCHAR(100), q280inspruimtelijke_kode VARCHAR(100), q280inspvdd VARCHAR(100), q280insptechnne VARCHAR(100), q280mjp_aanwl_plts_kenm_k VARCHAR(100), q280mjp_afwijk_lok_opm VARCHAR(100), q280mtato VARCHAR(100), q280planing VARCHAR(100), q280plkmmlktr_loc2 VARCHAR(100), q280pvc VARCHAR(100), q280railnummer VARCHAR(100), q280sgr_mat_c_fotogr VARCHAR(100), q280sp_boven_wrk VARCHAR(100), q280sp_nvt VARCHAR(100), q280sp_onder_wrk VARCHAR(100), q280sp_verkeer VARCHAR(100), q280sr_id_gegeven VARCHAR(100), q280sr_id_gegeven_anders VARCHAR(100), q280sr_niet_gev_reden VARCHAR(100), q280srnummer_gegeven VARCHAR(100), q280srt_c_fotogr VARCHAR(100), q280tekst VARCHAR(100), q280thermm VARCHAR(100), q280watter_id VARCHAR(100), q280wegsgr_c_fotogr VARCHAR(100), q280wermailmkschr VARCHAR(100), q280wijzverbnr INT, q280wvm VARCHAR(100), q280zericzt VARCHAR(100), sorteer1 VARCHAR(100), pn260tekst_boven VARCHAR(100), pn260tekst_onder VARCHAR(100), q327grj VARCHAR(100), lok_code VARCHAR(100), strp_code VARCHAR(100), facility_code VARCHAR(100), prod VARCHAR(100), opdrachtje VARCHAR(100), pn260pnr VARCHAR(100), pn260pp VARCHAR(100), pn260wh VARCHAR(100), q487bghi VARCHAR(100), q487bgho VARCHAR(100), q487verwerken VARCHAR(100), q487wgm VARCHAR(100), q487gewrke VARCHAR(100), lok_naam VARCHAR(100), q353wmb VARCHAR(100), q353wmp VARCHAR(100), q353wme VARCHAR(100), q487wg1 VARCHAR(100), q487wg2 VARCHAR(100), q487wg3 VARCHAR(100), q487wg4 VARCHAR(100), q487wg5 VARCHAR(100), q487wg6 VARCHAR(100), q487bgk VARCHAR(100), q487bgs VARCHAR(100), q487bgp VARCHAR(100), q487bge VARCHAR(100), q487bgg VARCHAR(100), q487bgv VARCHAR(100), q487orgorh VARCHAR(100), pn111hecto VARCHAR(100), sort VARCHAR(100), pn147truss VARCHAR(100), pn147truss_vlg_code VARCHAR(100), orgorh_hoofdsoort VARCHAR(100), orgorh_groep VARCHAR(100), orgorh_type VARCHAR(100), orgorh__srt_conditie VARCHAR(100), orgorh__rst_hff VARCHAR(100), orgorh__rst_tun VARCHAR(100), orgorh__rst_nch VARCHAR(100), orgorh__rst_mdm VARCHAR(100), orgorh__rst_kbh VARCHAR(100), pn484tr_code VARCHAR(100), pn484tkp_code VARCHAR(100), pn484k9p_code VARCHAR(100), pn484m2p_code VARCHAR(100), pn484kdp_code VARCHAR(100), pn150tknk_hoofdsoort VARCHAR(100), hoofdsoort VARCHAR(100), x2 VARCHAR(100));
CREATE TABLE r_q_controles (control_gebruikt VARCHAR(100));
CREATE TABLE q280cond_meting (q280cond_meting VARCHAR(100), q280equipnr VARCHAR(100), q280insp_datum VARCHAR(100), q280wvm VARCHAR(100), q280wermailmkschr VARCHAR(100), q280groepsstoring VARCHAR(100), q280hfsgmsrt_c_fotogr VARCHAR(100), q280inspruimtelijke VARCHAR(100), q280tekst VARCHAR(100), q280mtato VARCHAR(100), q280thermm VARCHAR(100), q280cob VARCHAR(100), q280pvc VARCHAR(100), q280gebrek_sgr_c VARCHAR(100), q280sp_boven_wrk VARCHAR(100), q280sp_onder_wrk VARCHAR(100), q280sp_nvt VARCHAR(100), q280wijzverbnr INT, q280wegsgr_c_fotogr VARCHAR(100), q280zericzt VARCHAR(100), q280plkmmlktr_loc2 VARCHAR(100), q280hfe_gebr_p VARCHAR(100), q280equipsrtment VARCHAR(100), q280soortsp_hfe_typ_id VARCHAR(100), q280watwerdgedaan_id VARCHAR(100), q280ldbgspstng_dwrspstng_id VARCHAR(100), q280losbaarspstng_id VARCHAR(100), q280bwgin_id VARCHAR(100));
CREATE TABLE q327hfe_typ (q327hfe_type_id VARCHAR(100));
CREATE TABLE q487wrk_srten (q487wrk_srten_id VARCHAR(100), q462tabel INT);
CREATE TABLE hfe_typ_harnas (hfe_typ_harnas_lookup VARCHAR(100), hfe_gef_opm VARCHAR(100));
CREATE TABLE pn476dos (pn476dos_id VARCHAR(100), pn476locatie VARCHAR(100));
CREATE TABLE pn259ldbgsps (pn259ldbgsps_id VARCHAR(100), pn259code VARCHAR(100));
CREATE TABLE Q476BWGIN2 (q476bwginventarisatie_id VARCHAR(100), wibehmaat_bzvdwbh_id VARCHAR(100), WIBEHMAAT_SRT_COND_ID VARCHAR(100), wibehmaat_ode VARCHAR(100), wibehmaat_p1 VARCHAR(100), wibehmaat_p2 VARCHAR(100), wibehmaat_p3 VARCHAR(100), wibehmaat_p4 VARCHAR(100));
CREATE TABLE pn174wibhwg1 (pn174wibhwg1_id VARCHAR(100), wibehmaat_ode VARCHAR(100), wibehmaat_p1 VARCHAR(100), wibehmaat_p2 VARCHAR(100), wibehmaat_p3 VARCHAR(100));
CREATE TABLE Q476BWGIN3 (Q476BWGIN3_ID VARCHAR(100));
CREATE TABLE r_q467mjp_bwrk_qb (r_q467mjp_bwrk_qb VARCHAR(100));
