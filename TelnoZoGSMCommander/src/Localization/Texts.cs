/*
 * Holds the program's user-visible wording as static LocalizedText fields, each built from one
 * string array with the Czech, English and Croatian text at the positions given by
 * Language.CULTURE_CZ, CULTURE_EN and CULTURE_HR. Nested classes follow the forms, tabs, dialogs
 * and tooltips that show the texts, so a caller reaches a caption by a path such as
 * Texts.FGSMCommander.MainMenu.miDevice. Each nested class fills its fields through static
 * initializers when it is first used, and nothing here changes them afterwards. Several entries
 * are composite format strings whose {0} and {1} holes the caller fills, and a few arrays are read
 * by position, so their order matters.
 */
using System;

namespace TelnoZo.GSMCommander.Localization
{
    /// <summary>
    /// All localizable texts
    /// </summary>
    public class Texts
    {
        #region PROGRESS

        /// <summary>
        /// Captions for the progress dialog, looked up by position, so the order of entries is part
        /// of the contract with whoever indexes this array. Each operation has a load entry
        /// followed by a save entry. Inserting or removing an entry shifts every caption after it.
        /// </summary>
        public static readonly LocalizedText[] ProgressOperationCaption = new LocalizedText[]
        {
            new LocalizedText(new string[] { "Načítám telefon", "Loading phone", "Čitam iz telefona"}),
            new LocalizedText(new string[] { "Ukládám telefon", "Saving phone", "Snimam u telefon"}),
            new LocalizedText(new string[] { "Načítám seznam telefonů", "Loading phone list", "Čitam telefonski imenik"}),
            new LocalizedText(new string[] { "Ukládám seznam telefonů", "Saving phone list", "Snimam telefonski imenik"}),
            new LocalizedText(new string[] { "Načítám dallas čip", "Loading dallas chip", "Čitam Dallas čip"}),
            new LocalizedText(new string[] { "Ukládám dallas čip", "Saving dallas chip", "Snimam Dallas čip"}),
            new LocalizedText(new string[] { "Načítám seznam dallas čipů", "Loading dallas chip list", "Čitam spisak dallas čipova"}),
            new LocalizedText(new string[] { "Ukládám seznam dallas čipů", "Saving dallas chip list", "Snimam spisak dallas čipova"}),
            new LocalizedText(new string[] { "Načítám kalendář", "Loading calendar", "Čitam kalendar"}),
            new LocalizedText(new string[] { "Ukládám kalendář", "Saving calendar", "Snimam kalendar"}),
            new LocalizedText(new string[] { "Načítám oprávnění", "Loading permissions", "Čitam ovlašćenja"}),
            new LocalizedText(new string[] { "Ukládám oprávnění", "Saving permissions", "Snimam ovlašćenja"}),
            new LocalizedText(new string[] { "Načítám kredit", "Loading credit", "Čitam kredite"}),
            new LocalizedText(new string[] { "Ukládám kredit", "Saving credit", "Snimam kredite"}),
            new LocalizedText(new string[] { "Načítám platnost", "Loading validity", "Čitam valjanost"}),
            new LocalizedText(new string[] { "Ukládám platnost", "Saving validity", "Snimam valjanost"}),
            new LocalizedText(new string[] { "Načítám události", "Loading events", "Čitam dogadjaje"}),
            new LocalizedText(new string[] { "", "", ""}),
            new LocalizedText(new string[] { "Načítám nastavení jednotky", "Loading device settings", "Čitam nastavljanje jedince"}),
            new LocalizedText(new string[] { "Ukládám nastavení jednotky", "Saving device settings", "Snimam nastavljanje jedince"})
        };
        #endregion

        #region CONTROLS

        /// <summary>
        /// Texts shown by the input-validating text boxes when their content is rejected.
        /// </summary>
        public class Controls
        {
            /// <summary>
            /// {0} and {1} are the lower and upper bounds, filled in by the caller with
            /// string.Format. All three translations must keep both placeholders, or the message
            /// loses the range.
            /// </summary>
            public static readonly LocalizedText TBNumberErrorMessage = new LocalizedText(new string[] {"Pole musí obsahovat číslo v rozsahu {0}-{1}", "Field value should be a number between {0} and {1}", "Polje mora imati broj izmedju {0} i {1}"});

            /// <summary>
            /// Unlike TBNumberErrorMessage it has no placeholder, so a caller can show it as it is.
            /// Passing it through string.Format with arguments would leave the text unchanged,
            /// because unused arguments are ignored and the text contains no braces that Format
            /// would try to parse.
            /// </summary>
            public static readonly LocalizedText TBNumberErrorMessageHEX = new LocalizedText(new string[] {"Pole musí obsahovat hexadecimální číslo", "Field value should be a hexadecimal number", "Polje mora imati hexadecimalni broj"});

            /// <summary>
            /// {0} is the maximum digit count. The Czech form appends "ti" directly after the
            /// number, so the value is expected to be a plain integer with no separators.
            /// </summary>
            public static readonly LocalizedText TBPhoneNumberErrorMessage = new LocalizedText(new string[] {"Pole musí obsahovat telefonní číslo začínající znakem '+' (nepovinně) o maximálně {0}ti číslicích", "Field should contain phone number starting with '+' (not required) and followed by {0} numeric characters at most", "Polje mora sadržavati telefonski broj koji počinje znakom '+' (neobavezno) o maksimalno {0} brojeva"});

        }
        #endregion

        #region BUTTONS

        /// <summary>
        /// Button captions shared by several forms.
        /// </summary>
        public class Buttons
        {
            /// <summary>
            /// All three slots hold the same text, so switching language does not change this
            /// caption. The array still needs three entries so that every Language.CULTURE_*
            /// position, up to CULTURE_HR at 2, has a string.
            /// </summary>
            public static readonly LocalizedText butOK = new LocalizedText(new string[] {"OK", "OK", "OK"});

            /// <summary>
            /// Plain captions like this one carry no '&amp;' mnemonic, unlike the top-level menu
            /// entries, so their text gives the button no Alt-letter shortcut.
            /// </summary>
            public static readonly LocalizedText butSave = new LocalizedText(new string[] {"Uložit", "Save", "Snimu"});
            /// <summary>
            /// The caption names only the scope ('For all') and not the action, so on screen it
            /// depends on nearby controls to say what is applied to all records.
            /// </summary>
            public static readonly LocalizedText butSaveAll = new LocalizedText(new string[] {"Pro všechny", "For all", "Za sve"});
            
            /// <summary>
            /// Like butOK it is plain text, so any Enter or Escape key binding has to come from the
            /// form's own settings, not from this string.
            /// </summary>
            public static readonly LocalizedText butCancel = new LocalizedText(new string[] {"Storno", "Cancel", "Prekini"});

            public static readonly LocalizedText butClose = new LocalizedText(new string[] {"Zavřít", "Close", "Zatvori"});

            public static readonly LocalizedText butReload = new LocalizedText(new string[] {"Načíst", "Reload", "Učitaj"});

            /// <summary>
            /// The leading spaces differ per language and pad the caption away from something drawn
            /// on the left of the button. Trimming them moves the text.
            /// </summary>
            public static readonly LocalizedText butLoadNew = new LocalizedText(new string[] {"   Načíst nové", "  Load new", "   Učitaj nove"});
            /// <summary>
            /// Here English has one leading space and Czech and Croatian three, unlike butLoadNew
            /// where English has two. Keep each slot's own padding when editing a translation, or
            /// the captions stop lining up with whatever sits to their left.
            /// </summary>
            public static readonly LocalizedText butViewAll = new LocalizedText(new string[] {"   Zobrazit vše", " View all", "   Pokaži sve"});

            /// <summary>
            /// The trailing '...' follows the Windows convention for a button that opens a further
            /// dialog before acting. The filter form's own texts are in FFilter further down.
            /// </summary>
            public static readonly LocalizedText butFilter = new LocalizedText(new string[] {"Filtrovat...", "Filter...", "Filtrirati..."});

            /// <summary>
            /// Add and Delete sit next to each other. The confirmation wording for deleting a phone
            /// record is in UCPhoneList.DeleteConfirmDialog.
            /// </summary>
            public static readonly LocalizedText butAdd = new LocalizedText(new string[] {"Přidat", "Add", "Dodaj"});
            public static readonly LocalizedText butDelete = new LocalizedText(new string[] {"Smazat", "Delete", "Izbriši"});

            /// <summary>
            /// The texts of the factory reset form, which this caption leads to by name, are under
            /// UCDeviceSettings.FFactoryReload.
            /// </summary>
            public static readonly LocalizedText butFactory = new LocalizedText(new string[] {"Tovární nastavení", "Factory settings", "Originalno nastaveno"});

            /// <summary>
            /// Identical in all three slots. The main menu's miDeviceDatabaseExport is a separate
            /// field whose Czech slot reads 'Exportovat...', so the two export captions do not
            /// share wording.
            /// </summary>
            public static readonly LocalizedText butExport = new LocalizedText(new string[] {"Export...", "Export...", "Export..."});
        }
        #endregion

        #region SAVE_FILE_DIALOG

        /// <summary>
        /// Filters for SaveFileDialog, which expects "description|pattern" pairs. The part after
        /// the pipe must stay a valid pattern in every language.
        /// </summary>
        public class SFDFilters
        {
             /// <summary>
             /// Only the text before '|' is translated; '*.csv' after it is the pattern the dialog
             /// filters by, and the '(*.csv)' inside the description is display text only. To offer
             /// both filters in one dialog they must be joined with a further '|', for example CSV
             /// + "|" + TSV, because Filter reads strictly alternating description and pattern
             /// segments; FilterIndex counts from 1, so CSV would then be 1 and TSV 2.
             /// </summary>
             public static LocalizedText CSV = new LocalizedText(new string[] { "Středníkem dělené hodnoty (*.csv)|*.csv", "Semicolon separated values (*.csv)|*.csv", "Vrijednosti odvojeni zarezom (*.csv)|*.csv"});
             /// <summary>
             /// Keep the description's '(*.tsv)' and the pattern after the pipe in step if the
             /// extension ever changes. Filtering uses the pattern, so a mismatch would show one
             /// extension and list files of another.
             /// </summary>
             public static LocalizedText TSV = new LocalizedText(new string[] { "Tabulátorem dělené hodnoty (*.tsv)|*.tsv", "Tab separated values (*.tsv)|*.tsv", "Vrijednosti odvojeni tabom (*.tsv)|*.tsv"});
        }
        #endregion

        #region UCBASECONTROL

        /// <summary>
        /// Texts for the base user control that hosts a tab.
        /// </summary>
        public class UCBaseControl
        {
            #region SAVE_CONFIRM_DIALOG
            /// <summary>
            /// Title and Message below form one confirmation pair. Message is phrased as a yes/no
            /// question, so it reads correctly in a box with Yes and No buttons rather than a
            /// single OK.
            /// </summary>
            public class SaveConfirmDialog
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] {"Uložit změny", "Save changes", "Snimi izmjenu"});

                /// <summary>
                /// The question speaks of 'this tab', so it is worded for one tab at a time and not
                /// for the whole application. Each slot ends with a question mark.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] {"Tato karta stále obsahuje neuložená data, přejete si je uložit nyní?", "This tab still contains unsaved data, would you like to save them now?", "Ova karta stalno sadrži informacije koje nisu snimljene, želite li ih snimiti sada?"});
            }
            #endregion
        }
        #endregion

        #region FGROUPS

        /// <summary>
        /// Texts for the user-group naming form.
        /// </summary>
        public class FGroups
        {
            /// <summary>
            /// Caption of the group naming form. The per-group default labels follow in labGroups.
            /// </summary>
            public static readonly LocalizedText Title = new LocalizedText(new string[] {"Názvy skupin uživatelů", "User groups names", "Ime grupa korisnika"});

            /// <summary>
            /// One label per user group, indexed from zero, so group N uses element N-1. With four
            /// entries, any index from 0 to 3 is valid.
            /// </summary>
            public static readonly LocalizedText[] labGroups = new LocalizedText[]
            {
                new LocalizedText(new string[] { "Skupina 1", "Group 1", "Grupa 1"}),
                new LocalizedText(new string[] { "Skupina 2", "Group 2", "Grupa 2"}),
                new LocalizedText(new string[] { "Skupina 3", "Group 3", "Grupa 3"}),
                new LocalizedText(new string[] { "Skupina 4", "Group 4", "Grupa 4"})
            };
        }
        #endregion

        #region LANGUAGE

        /// <summary>
        /// Culture indexes and language names. The CULTURE_* values are the positions used in every
        /// string array of this file.
        /// </summary>
        public class Language
        {
            /// <summary>
            /// These values must stay 0, 1 and 2. Changing one without reordering every array would
            /// show the wrong language.
            /// </summary>
            public static readonly int CULTURE_CZ = 0;
            /// <summary>
            /// Declared static readonly rather than const, so these indexes cannot appear in switch
            /// case labels or attribute arguments. Comparing against them needs if statements or a
            /// lookup by value.
            /// </summary>
            public static readonly int CULTURE_EN = 1;
            /// <summary>
            /// The highest index, so each string array in this class needs at least three elements.
            /// Languages below also has exactly three, in the same order: Čeština at 0, English at
            /// 1 and Hrvatski at 2.
            /// </summary>
            public static readonly int CULTURE_HR = 2;

            /// <summary>
            /// Each language name is written in its own language in all three slots. The picker
            /// therefore shows the same name whatever language is active.
            /// </summary>
            public static readonly LocalizedText[] Languages = new LocalizedText[]
            {
                new LocalizedText(new string[] { "Čeština", "Čeština", "Čeština"}),
                new LocalizedText(new string[] { "English", "English", "English"}),
                new LocalizedText(new string[] { "Hrvatski", "Hrvatski", "Hrvatski"})
            };
        }
        #endregion

        #region FGSMCOMMANDER

        /// <summary>
        /// Texts for the main application window.
        /// </summary>
        public class FGSMCommander
        {
            /// <summary>
            /// {0} receives the program version string.
            /// </summary>
            public static readonly LocalizedText Title = new LocalizedText(new string[] {"GSM Commander (v{0})", "GSM Commander (v{0})", "GSM Commander (v{0})"});
 
            #region MAINMENU
            /// <summary>
            /// Captions of the main menu. Only the two top-level entries, miDevice and
            /// miApplication, carry an '&amp;' mnemonic; the items beneath them have none, so their
            /// text gives them no Alt-letter access.
            /// </summary>
            public class MainMenu
            {
                /// <summary>
                /// The '&amp;' marks the Alt-key mnemonic for the menu in Windows Forms. The letter
                /// after it differs per language.
                /// </summary>
                public static readonly LocalizedText miDevice = new LocalizedText(new string[] {"&Jednotka", "&Device", "&Jedinica"});

                /// <summary>
                /// Items ending in '...' follow the Windows convention of opening a dialog first.
                /// Items without it, such as miDeviceDisconnect and miDeviceEvents, are worded as
                /// immediate commands or views.
                /// </summary>
                public static readonly LocalizedText miDeviceConnect = new LocalizedText(new string[] {"Připojit...", "Connect...", "Spojiti..."});
                public static readonly LocalizedText miDeviceEvents = new LocalizedText(new string[] {"Události", "Events", "Dogadjaji"});
                /// <summary>
                /// Ends with '...' unlike the tab items around it. FGroups holds the texts of the
                /// group naming form, and its Title is worded differently from this menu caption in
                /// each language.
                /// </summary>
                public static readonly LocalizedText miDeviceGroups = new LocalizedText(new string[] {"Skupiny uživatelů...", "User groups...",  "Grupe korisnika..."});
                /// <summary>
                /// Matches UCPhoneList.Name word for word in all three slots, so the menu entry and
                /// the tab title read the same.
                /// </summary>
                public static readonly LocalizedText miDevicePhones = new LocalizedText(new string[] {"Telefonní čísla", "Phone numbers", "Telefonski brojevi"});
                public static readonly LocalizedText miDeviceDisconnect = new LocalizedText(new string[] {"Odpojit", "Disconnect", "Raskinuti"});
                /// <summary>
                /// Matches UCCalendar.Name in all three slots.
                /// </summary>
                public static readonly LocalizedText miDeviceCalendar = new LocalizedText(new string[] {"Kalendář", "Calendar", "Kalendar"});
                /// <summary>
                /// Matches UCDallas.Name in all three slots.
                /// </summary>
                public static readonly LocalizedText miDeviceDallas = new LocalizedText(new string[] {"Dallas čipy", "Dallas chips", "Dallas čipovi"});

                /// <summary>
                /// Named as the head of the miDeviceDatabase* items that follow (export, import and
                /// clear). It has no '...' because it names a group of items rather than one
                /// action.
                /// </summary>
                public static readonly LocalizedText miDeviceDatabase = new LocalizedText(new string[] {"Data jednotky", "Device data","Podaci jedinice"});
                public static readonly LocalizedText miDeviceDatabaseExport = new LocalizedText(new string[] {"Exportovat...", "Export...", "Export..."});
                /// <summary>
                /// The matching confirmation wording, including the capitalised warning line, is
                /// FGSMCommander.ImportConfirmDialog.
                /// </summary>
                public static readonly LocalizedText miDeviceDatabaseImport = new LocalizedText(new string[] {"Importovat...", "Import...", "Import..."});
                /// <summary>
                /// The English slot says 'Delete...' although the field name says Clear. The part
                /// selection form's texts are FDatabaseClearSelect, and the follow-up confirmation
                /// is DatabaseClearConfirmDialog.
                /// </summary>
                public static readonly LocalizedText miDeviceDatabaseClear = new LocalizedText(new string[] {"Vymazat...", "Delete...", "Izbrisati..."});

                /// <summary>
                /// The same words as UCDeviceSettings.Name plus '...', in all three slots. If one
                /// of the two is reworded, the other should usually be reworded with it so the menu
                /// and the tab title still match.
                /// </summary>
                public static readonly LocalizedText miDeviceSettings = new LocalizedText(new string[] {"Nastavení jednotky...", "Device settings...", "Nastavljanje jedince..."});

                /// <summary>
                /// The mnemonic letters are J, D and J for miDevice and A in all three slots here.
                /// The two top-level menus therefore do not share an Alt letter in any of the three
                /// languages.
                /// </summary>
                public static readonly LocalizedText miApplication = new LocalizedText(new string[] {"&Aplikace", "&Application", "&Aplikacija"});

                /// <summary>
                /// FSettings.Title uses the same Czech and English words without '...', while the
                /// Croatian wording differs. UCPhoneList.ToolTips.ttPhoneNumber refers users to the
                /// 'Application settings' menu by name, so renaming this item means editing that
                /// tooltip too.
                /// </summary>
                public static readonly LocalizedText miAppSettings = new LocalizedText(new string[] {"Nastavení aplikace...", "Application settings...", "Podešavanje programa..."});

                /// <summary>
                /// The About form's texts are in FAbout, whose Title drops the '...'.
                /// </summary>
                public static readonly LocalizedText miAppAbout = new LocalizedText(new string[] {"O programu...", "About...", "O programu..."});
                public static readonly LocalizedText miAppExit = new LocalizedText(new string[] {"Konec", "Exit", "Kraj"});
            }
            #endregion

            #region STATUSBAR

            /// <summary>
            /// Status bar captions.
            /// </summary>
            public class StatusBar
            {
                /// <summary>
                /// Croatian reads 'U redu' here, while Buttons.butOK keeps 'OK' in all three slots.
                /// The two OK texts are therefore not interchangeable and are edited separately.
                /// </summary>
                public static readonly LocalizedText sbOK = new LocalizedText(new string[] {"OK", "OK", "U redu"});

                /// <summary>
                /// Connection-state captions for the status bar: connected through a COM port,
                /// connected offline, and not connected.
                /// </summary>
                public class Device
                {
                    /// <summary>
                    /// {0} receives only the port number; the "COM" prefix is already part of the
                    /// text.
                    /// </summary>
                    public static readonly LocalizedText sbConnected = new LocalizedText(new string[] {"Připojen (COM{0})", "Connected (COM{0})", "Zapojen (COM{0})"});
                    /// <summary>
                    /// No placeholder, because no port is involved offline. sbDeviceOffline further
                    /// down is the entry that carries the database name.
                    /// </summary>
                    public static readonly LocalizedText sbConnectedOffline = new LocalizedText(new string[] {"Připojen (offline)", "Connected (offline)", "Zapojen (offline)"});
                    /// <summary>
                    /// The not-connected caption has no placeholder and can be shown as it is.
                    /// </summary>
                    public static readonly LocalizedText sbDisconnected = new LocalizedText(new string[] {"Nepřipojen", "Disconnected", "Odpojeno"});
                }

                /// <summary>
                /// {0} is the unit number and {1} the firmware version. Both placeholders must
                /// survive translation.
                /// </summary>
                public static readonly LocalizedText sbDeviceOnline = new LocalizedText(new string[] {"Připojeno: GSM, č.{0}, verze FW: {1}", "Connected: GSM, no.{0}, FW version: {1}", "Spojeno: GSM, broj{0}, FW verzija: {1}"});
                /// <summary>
                /// {0} receives the database name.
                /// </summary>
                public static readonly LocalizedText sbDeviceOffline = new LocalizedText(new string[] {"Připojeno: databáze {0}", "Connected: database {0}", "Spojeno: databaza {0}"});

                public static readonly LocalizedText sbError = new LocalizedText(new string[] {"Chyba", "Error", "Greška"});
            }
            #endregion

            #region ERRORS
            /// <summary>
            /// Error texts shown in the status bar.
            /// </summary>
            public class Errors
            {
                /// <summary>
                /// Short lower-case fragments, one per error kind, plus DEFAULT for anything not
                /// matched. They read as the tail of a status message, so they start in lower case.
                /// </summary>
                public class SBMessages
                {
                    /// <summary>
                    /// Worded for failed communication in general. DEVICE_CONNECT and TIMEOUT word
                    /// the narrower cases of a port that cannot be opened and a unit that does not
                    /// answer.
                    /// </summary>
                    public static readonly LocalizedText DEVICE_IO = new LocalizedText(new string[] {"komunikace se nezdařila", "communication failed", "greška komunikacije"});
                    /// <summary>
                    /// Refers to loading the database file. NewConfigDialog and
                    /// CorruptedConfigDialog word the missing-file and unreadable-file cases as
                    /// questions instead.
                    /// </summary>
                    public static readonly LocalizedText DB_FILE_IO = new LocalizedText(new string[] {"nepodařilo se načíst databazový soubor", "database file load failed", "greška prilikom učitavalja databaze"});
                    /// <summary>
                    /// Worded for an unrecognised protocol. DATA below covers data that did arrive
                    /// but failed a consistency check.
                    /// </summary>
                    public static readonly LocalizedText PROTOCOL = new LocalizedText(new string[] {"neznámý komunikační protokol", "unknown communication protocol", "nepoznati komunikacijski protokol"});
                    public static readonly LocalizedText DATA = new LocalizedText(new string[] {"data nejsou konzistentní", "data consistency failed", "podaci nisu u redu"});
                    /// <summary>
                    /// The Czech and Croatian slots keep the word 'timeout' or 'timed out' in
                    /// parentheses next to their own phrase, so the technical term stays visible in
                    /// each language.
                    /// </summary>
                    public static readonly LocalizedText TIMEOUT = new LocalizedText(new string[] {"jednotka neodpovídá (timeout)", "communication timed out", "jedinica ne odgovara (timed out)"});
                    /// <summary>
                    /// The only fragment that names a likely cause, an invalid or inaccessible COM
                    /// port. That port is the one chosen through FConnectDialog.labPort.
                    /// </summary>
                    public static readonly LocalizedText DEVICE_CONNECT = new LocalizedText(new string[] {"nepodařilo se připojit jednotku (neplatný nebo nepřístupný COM port)", "unable to connect the device (invalid or inaccessible COM port)", "Neuspješni pokušaj spajanja sa jedinicom (pogrešan ili nedostupan COM port)"});
                    public static readonly LocalizedText DEFAULT = new LocalizedText(new string[] {"neznámá chyba", "unknown error", "nepoznata greška"});
                }
            }
            #endregion

            #region NEWCONFIGDIALOG
            /// <summary>
            /// Dialog offered when the database file cannot be found.
            /// </summary>
            public class NewConfigDialog
            {
                /// <summary>
                /// Title for the missing-database question. CorruptedConfigDialog below holds the
                /// texts for a file that exists but cannot be read.
                /// </summary>
                public static readonly LocalizedText Title = new LocalizedText(new string[] {"Databázový soubor nenalezen", "Database file not found", "Databaza nije pronadjena"});

                /// <summary>
                /// Worded as a yes/no question about creating a new database, so it reads correctly
                /// in a box with Yes and No buttons.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] {"Databázový soubor nebyl nalezen, přejete si založit novou databázi?", "Database file not found, do you want to create a new database?", "Databaza nije pronadjena, želite li postaviti novu?"});
            }
            #endregion

            #region CORRUPTEDCONFIGDIALOG
            /// <summary>
            /// Dialog offered when the database file cannot be read as a valid database.
            /// </summary>
            public class CorruptedConfigDialog
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] {"Databázový soubor je poškozen", "Database file is corrupted", "Greška u databazovoj datoteci"});
                
                /// <summary>
                /// Names two causes, corruption or an incompatible program version. It then asks
                /// the same create-new question as NewConfigDialog.Message.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] {"Databázový soubor je poškozen, nebo pochází z nekompatibilní verze programu, přejete si založit novou databázi?", "Database file is corrupted or from incompatible progrsam version, do you want to create a new database?", "Greška u databazovoj datoteci, želite li postaviti novu datoteku"});

            }
            #endregion

            #region IMPORTCONFIRMDIALOG
            /// <summary>
            /// Confirmation before an import overwrites the unit's data. '\n' breaks the message
            /// box text onto a second line.
            /// </summary>
            public class ImportConfirmDialog
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Import databáze", "Database import", "Import databaze"});

                /// <summary>
                /// The line after '\n' is in capitals in each language, to stress that all data in
                /// the unit is replaced.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] { "Opravdu si přejete importovat data ze zvoleného souboru?\nVEŠKERÁ DATA JEDNOTKY BUDOU PŘEPSÁNA!", "Do you really want to import data from selected file?\nTHIS WILL OVERWRITE ALL DATA IN DEVICE!", "Stvarno želite importovati podatke iz izabrane datoteke?\nBITćE PREPISANI SVI PODACI!"});
            }
            #endregion

            #region DATABASECLEARCONFIRMDIALOG
            /// <summary>
            /// Confirmation before selected database parts are deleted.
            /// </summary>
            public class DatabaseClearConfirmDialog
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Vymazání databáze", "Database clear", "Brisanje databaze"});

                /// <summary>
                /// '\n' splits the question from the capitalised warning, the same layout as
                /// ImportConfirmDialog.Message.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] { "Opravdu si přejete vymazat vybrané části z databáze?\nTATO DATA BUDOU ZTRACENA!", "Do you really want to delete selected data from database?\nDATA WILL BE LOST!", "Stvarno želite obrisatioznačene dijelove databaze?\nBITćE SMAZANI!"});
            }
            #endregion

            #region EVENTOVERFLOWDIALOG
            /// <summary>
            /// Warning shown when more events were stored than the limit given in the text.
            /// </summary>
            public class EventOverflowDialog
            {
                /// <summary>
                /// Caption of the overflow warning box. The limit appears only in Message, where
                /// 2048.ToString() produces '2048', since the default integer format adds no group
                /// separators.
                /// </summary>
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Přetečení počtu událostí", "Events count overflow", "Previše dogadjaja"});

                /// <summary>
                /// The limit 2048 is written into the text once, when the type is initialised.
                /// Changing it here alters only the message, not any check done elsewhere.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] {
                    "Od minulého čtení bylo v jednotce uloženo více než " + 2048.ToString() + " událostí.\nNěkteré z nich byly ztraceny. Pokračovat?",
                    "More than "+ 2048.ToString() + " events was stored in the device since last loading.\nSome of them were lost. Do you wish to continue?",
                    "Od posljednjeg čitanja je bilo u jedinici snimljeno više od " + 2048.ToString() + " dogadjaja.\nNeki od njih su izgubljeni. Nastaviti?"
                });
            }
            #endregion

            #region FCONNECTDIALOG
            /// <summary>
            /// Texts for the connect dialog, which chooses between online work with a unit and
            /// offline work with a database.
            /// </summary>
            public class FConnectDialog
            {
                /// <summary>
                /// Caption of the connect form that offers the Online and Offline choices below.
                /// </summary>
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Připojení k jednotce", "Connect to device", "Spajanje sa jedinicom"});

                /// <summary>
                /// 'Port' is the same in all three slots. ttPort explains it as the serial port the
                /// unit is attached to.
                /// </summary>
                public static readonly LocalizedText labPort = new LocalizedText(new string[] { "Port", "Port", "Port"});

                /// <summary>
                /// Online and Offline are left untranslated in all three slots. AppEventCaptions
                /// reuse the same two words, written in capitals, in APP_IS_ONLINE and
                /// APP_IS_OFFLINE.
                /// </summary>
                public static readonly LocalizedText rbOnline = new LocalizedText(new string[] { "Online", "Online", "Online"});
                public static readonly LocalizedText rbOffline = new LocalizedText(new string[] { "Offline", "Offline", "Offline"});

                #region TOOLTIPS
                public class ToolTips
                {
                    /// <summary>
                    /// Tooltip text uses '\n' for manual line breaks, because the tooltip does not
                    /// wrap on its own.
                    /// </summary>
                    public static readonly LocalizedText ttOnline = new LocalizedText(new string[] {"Slouží pro připojení GSM jednotky a práci s ní.\nVeškerá editovaná data se budou do jednotky průběžně ukládat.",
                    "Used to connect to a GSM device and work with it.\nAll edited data are stored in the device.", "Koristi se za spajanje GSM jedinice i rad sa njom.\nSvi mijenjani podaci će se povremeno snimati."
                    });

                    /// <summary>
                    /// Each slot has one '\n', splitting where edits are stored from the later
                    /// import of the prepared database into a unit. That import is what
                    /// ImportConfirmDialog asks about.
                    /// </summary>
                    public static readonly LocalizedText ttOffline = new LocalizedText(new string[] {"Slouží pouze k připojení databáze a práci s ní. Veškerá editovaná data se budou ukládat pouze do databáze.\nPo připojení GSM jednotky je možné takto připravenou databázi do jednotky naimportovat.",
                    "Used to connect to a database and work with it. All edited data are stored in the database only.\nAfter connecting to a GSM device it is possible to import this database to the device.", "Koristi se samo za spajanje sa databazom i rad sa njom. Svi mijenjani podaci će se povremeno snimati.\nPo priključenju GSM jedinice se takva databaza može importovati do nje."
                    });

                    /// <summary>
                    /// Describes the port selected under labPort.
                    /// </summary>
                    public static readonly LocalizedText ttPort = new LocalizedText(new string[] { "Sériový port, ke kterému je jednotka připojena.", "Serial port with connected device.", "COM port do kejega je jedinica priključena."});
                    /// <summary>
                    /// Describes a database name, the same kind of value sbDeviceOffline receives
                    /// as {0}.
                    /// </summary>
                    public static readonly LocalizedText ttDB = new LocalizedText(new string[] { "Název připojené databáze.", "Name of the connected database.", "Ime priključene databaze."});
                }
                #endregion
            }
            #endregion

            #region FABOUT
            /// <summary>
            /// Texts for the About form.
            /// </summary>
            public class FAbout
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "O programu", "About", "O programu"});

                /// <summary>
                /// {0} is the product name and {1} the version.
                /// </summary>
                public static LocalizedText Product = new LocalizedText(new string[] { "{0}, verze {1}", "{0}, version {1}", "{0}, verzija {1}"});
                /// <summary>
                /// A fixed notice with no placeholder. Only the rights phrase after the first
                /// sentence differs between the slots.
                /// </summary>
                public static LocalizedText Copy = new LocalizedText(new string[] { "Copyright 2010-2015 Northwind Devices. Všechna práva vyhrazena.", "Copyright 2010-2015 Northwind Devices. All rights reserved.", "Copyright 2010-2015 Northwind Devices. Sva prava zadržana."});
                /// <summary>
                /// The same value in all three slots, since it is not translated.
                /// </summary>
                public static LocalizedText WWW = new LocalizedText(new string[] { "www.northwind-devices.example", "www.northwind-devices.example", "www.northwind-devices.example"});
            }
            #endregion
         }
        #endregion

        #region FSETTINGS

        /// <summary>
        /// Texts for the application settings form.
        /// </summary>
        public class FSettings
        {
            public static readonly LocalizedText Title = new LocalizedText(new string[] {"Nastavení aplikace", "Application settings", "Nastavljanje programa"});

            /// <summary>
            /// Frames labLanguage and the language choice. The choices themselves are named in
            /// Language.Languages, each in its own language.
            /// </summary>
            public static readonly LocalizedText gbLanguage = new LocalizedText(new string[] {"Nastavení jazyka", "Language settings", "Nastavljanje jezika"});
            public static readonly LocalizedText labLanguage = new LocalizedText(new string[] {"Jazyk aplikace", "Application language", "Jezik programa"});

            /// <summary>
            /// The captions that follow in this group are the database file name, its location, its
            /// format and the two format choices.
            /// </summary>
            public static readonly LocalizedText gbDatabase = new LocalizedText(new string[] {"Nastavení databáze", "Database settings", "Nastavljanje databaze"});
            public static readonly LocalizedText labDBFilename = new LocalizedText(new string[] {"Název databáze", "Database filename", "Ime databaze"});
            public static readonly LocalizedText labDBPath = new LocalizedText(new string[] {"Umístění databáze", "Database location", "Lokacija databaze"});
            public static readonly LocalizedText labDBFormat = new LocalizedText(new string[] {"Format databáze", "Database format", "Format databaze"});
            /// <summary>
            /// 'XML' is the same in all slots. rbDBFormatBIN is the other choice of the same pair.
            /// </summary>
            public static readonly LocalizedText rbDBFormatXML = new LocalizedText(new string[] {"XML", "XML", "XML"});
            /// <summary>
            /// Label for the second database format choice.
            /// </summary>
            public static readonly LocalizedText rbDBFormatBIN = new LocalizedText(new string[] {"Binární kódovaná (dbd)", "Binary encrypted (dbd)", "Binarna (dbd)"});

            /// <summary>
            /// ttPrefix and UCPhoneList.ToolTips.ttPhoneNumber describe this setting: the prefix is
            /// added to a phone number unless the user starts the number with '+'.
            /// </summary>
            public static readonly LocalizedText labNumberPrefix = new LocalizedText(new string[] {"Výchozí předčíslí státu", "Default country prefix", "Standardni prefiks države"});

            public static readonly LocalizedText gbPhones = new LocalizedText(new string[] {"Nastavení čísel", "Phone settings", "Nastavljanje telefonskih brojeva"});
            /// <summary>
            /// Heads the remaining options of the form: the tooltip switch, storing application
            /// events and automatic event reading.
            /// </summary>
            public static readonly LocalizedText gbOther = new LocalizedText(new string[] {"Další nastavení", "Other settings", "Druga nastavljanja"});

            /// <summary>
            /// Worded as a negative, so a checked box means tooltips are not shown. This is the
            /// reverse of chbStoreAppEv and chbAutoEvLoading, where checking turns something on.
            /// </summary>
            public static readonly LocalizedText chbTTD = new LocalizedText(new string[] {"Nezobrazovat dynamickou nápovědu (ToolTips)", "Disable dynamic help (ToolTips)", "Napokazivati dinamičku pomoć (ToolTips)"});

            /// <summary>
            /// Per ttStoreAppEv, enabling this adds the PC-side entries worded in
            /// UCEvents.AppEventCaptions to the events database. APP_APPSTORE_CHANGE words the
            /// moment this storing is switched off.
            /// </summary>
            public static readonly LocalizedText chbStoreAppEv = new LocalizedText(new string[] {"Ukládat aplikační události", "Store application events", "Snimati programske dogadjaje"});

            /// <summary>
            /// Pairs with labInterval: the interval set there, in minutes, decides how often events
            /// are read while this box is checked.
            /// </summary>
            public static readonly LocalizedText chbAutoEvLoading = new LocalizedText(new string[] {"Automaticky vyčítat události z jednotky", "Read events from device automatically", "Automatski pročitati dogadjaje iz jedinice"});

            public static readonly LocalizedText labInterval = new LocalizedText(new string[] { "Interval čtení:", "Reading interval:", "Interval čitanja:"});

            #region TOOLTIPS
            /// <summary>
            /// Tooltips for the application settings form.
            /// </summary>
            public class ToolTips
            {
                /// <summary>
                /// '\n' is placed by hand in each slot to keep the tooltip narrow, so the break
                /// falls at a different word in each language.
                /// </summary>
                public static readonly LocalizedText ttPrefix = new LocalizedText(new string[] {"Je automaticky doplňováno k telefonním číslům,\npokud uživatel nezadá jiné pomocí znaku '+'.",
                "This prefix is added to the phone numbers automatically when\nno other prefix is provided by user through the '+' character.", "Telefonskom broju je automatski dodavan\nako korisnik ne napiše drugačije pomoću znaka '+'."
                });

                /// <summary>
                /// The text refers to itself ('like this one'), so it reads correctly only when it
                /// is displayed as a tooltip.
                /// </summary>
                public static readonly LocalizedText ttTTD = new LocalizedText(new string[] {"Nezobrazovat ony žluté obláčky s\nnápovědou, jako je například tento.", "Do not show these yellow boxes with\ntips like this one for example.", "Nepokazivati mali žuti oblak sa tipom."});

                /// <summary>
                /// The examples it gives, settings and password changes, match
                /// APP_DEVSETTINGS_CHANGED and APP_PASS_CHANGED in AppEventCaptions.
                /// </summary>
                public static readonly LocalizedText ttStoreAppEv = new LocalizedText(new string[] {"Do databáze událostí budou ukládány také informace o práci s jednotkou\nprostřednictvím PC aplikace, jako je například změna nastavení, hesla, apod.",
                "Information about work with the device through the PC application (like\nchanges of settings, password, etc.) will be stored in the Events database.", "Do databaze dogadjaja će biti snimljene i informace o radu sa jedinicom\npomoću programa, kao što je promjena u nastavljanju, lozinke i slično."
                });

                /// <summary>
                /// Says that events are both read from the unit and written into the database, not
                /// only displayed.
                /// </summary>
                public static readonly LocalizedText ttAutoEvLoading = new LocalizedText(new string[] {"Z jednotky budou ve zvoleném intervalu automaticky\nčteny události a zapisovány do databáze.",
                "New events will be read from the device\nautomatically and saved into the database.", "Iz jedinice će biti u danom intervali automatski\npročitani dogadjaji i upisani u databazu."
                });

                /// <summary>
                /// The 1-1440 range stated here is in minutes, so the maximum is 24 hours (1440 =
                /// 24 × 60). If the input bounds change, this text must be updated to match.
                /// </summary>
                public static readonly LocalizedText ttInterval = new LocalizedText(new string[] { "Interval čtení v minutách.\nMusí být v rozsahu 1 - 1440.", "Reading interval in minutes.\nMust be in range 1 - 1440.", "Interval čitanja u minutama.\nTreba biti izmedju 1 - 1440."});
            }
            #endregion
        }
        #endregion

        #region UCDEVICESETTINGS

        /// <summary>
        /// Texts for the device settings tab.
        /// </summary>
        public class UCDeviceSettings
        {
            /// <summary>
            /// Tab title. The same words appear with '...' as MainMenu.miDeviceSettings, and
            /// entries 18 and 19 of ProgressOperationCaption word loading and saving these
            /// settings.
            /// </summary>
            public static readonly LocalizedText Name = new LocalizedText(new string[] {"Nastavení jednotky", "Device settings", "Nastavljanje jedince"});

            /// <summary>
            /// Frames labRe1, labRe2 and the ttReX tooltip: how long each output relay stays on
            /// after a ring.
            /// </summary>
            public static readonly LocalizedText gbOutputRelays = new LocalizedText(new string[] {"Doby sepnutí výstupních relé", "Output relays switching times", "Duljina uključenja izlaznih releja"});

            /// <summary>
            /// The first alarm group is labelled with input IN4 and the second with IN3. The labels
            /// follow this assignment, not the numeric order.
            /// </summary>
            public static readonly LocalizedText gbAlarm1Settings = new LocalizedText(new string[] {"Nastavení vstupu IN4", "IN4 input settings", "Nastavljanje ulaza IN4"});
            /// <summary>
            /// The second alarm group, labelled with IN3. chbAl2Enabled and chbAl2Penzion carry the
            /// matching number in their names.
            /// </summary>
            public static readonly LocalizedText gbAlarm2Settings = new LocalizedText(new string[] {"Nastavení vstupu IN3", "IN3 input settings", "Nastavljanje ulaza IN3"});
            public static readonly LocalizedText gbAlarmCommon = new LocalizedText(new string[] {"Nastavení alarmů", "Alarm settings", "Nastavljanje alarma"});
            /// <summary>
            /// Heads the power options from chbSMSOnPowerDown down to labTurnOffVoltage:
            /// power-down, turn-off, recovery and turn-on notices and their timings.
            /// </summary>
            public static readonly LocalizedText gbBackupSettings = new LocalizedText(new string[] {"Nastavení napájení a zálohování", "Power and backup settings", "Nastavljanje napajanja i rezervnog napajanja"});
            public static readonly LocalizedText gbOtherSettings = new LocalizedText(new string[] {"Další nastavení", "Other settings", "Ostala nastavljanja"});

            /// <summary>
            /// Check box for the IN4 group under gbAlarm1Settings. ttAlEnabled explains that the
            /// input then arms and disarms the alarm by Dallas chip and signals the alarm state.
            /// </summary>
            public static readonly LocalizedText chbAl1Enabled = new LocalizedText(new string[] {"používat jako Alarm 1", "use as Alarm 1", "koristiti kao Alarm 1"});

            /// <summary>
            /// Alarm 2 sits in the IN3 group, so 'Alarm 2' here and 'IN3' in gbAlarm2Settings name
            /// the same input.
            /// </summary>
            public static readonly LocalizedText chbAl2Enabled = new LocalizedText(new string[] {"používat jako Alarm 2", "use as Alarm 2", "koristiti kao Alarm 2"});

            /// <summary>
            /// Lead-in label. labNH and labSH complete it with the rising-edge and falling-edge
            /// choices, and ttAscent and ttDescent word the two contact behaviours.
            /// </summary>
            public static readonly LocalizedText labActivX = new LocalizedText(new string[] {"aktivace vstupy:", "activation inputs:", "aktiviranje ulaza:"});
            public static readonly LocalizedText labNH = new LocalizedText(new string[] {"nástupnou hranou:", "when rising edge:", "polaznom stranom:"});
            public static readonly LocalizedText labSH = new LocalizedText(new string[] {"sestupnou hranou:", "when falling edge:", "odlaznom stranom:"});

            /// <summary>
            /// English says 'Timeout' for what ttAlWaitTime describes as the minimum duration of a
            /// disturbance, in seconds, before an alarm triggers.
            /// </summary>
            public static readonly LocalizedText labWaitTime = new LocalizedText(new string[] {"Prodleva:", "Timeout:", "Timeout"});

            /// <summary>
            /// Run time of the alarm output. ttAlGoTime words it with the relay number as {0} and
            /// says a zero value switches nothing.
            /// </summary>
            public static readonly LocalizedText labGoTime = new LocalizedText(new string[] { "Doba spuštění:", "Time of run:", "Duljina rada:"});

            /// <summary>
            /// ttNotify says that when checked, a triggered alarm sends SMS messages and rings
            /// every number holding the matching permission.
            /// </summary>
            public static readonly LocalizedText chbAlXNotify = new LocalizedText(new string[] { "Informovat při spuštění alarmu", "Notify when alarm triggered", "Informirati pri uključenju alarma"});

            /// <summary>
            /// Pension mode is the one that ttPenEnabled, ttValidity and the pension-chip grid in
            /// UCDallas refer to: new numbers added by Dallas chip, valid for a limited number of
            /// days.
            /// </summary>
            public static readonly LocalizedText chbAl2Penzion = new LocalizedText(new string[] { "používat režim penzion", "use pension mode", "koristiti u režimu PENZION"});

            /// <summary>
            /// Lead-in for the default permissions. labOutputs and labGroup follow it as parts of
            /// the same default.
            /// </summary>
            public static readonly LocalizedText labPermissions = new LocalizedText(new string[] { "Výchozí oprávnění:", "Default permissions:", "Standardno ovlaštenje"});
            public static readonly LocalizedText labOutputs = new LocalizedText(new string[] { "Výstupy:", "Outputs:", "Izlazi:"});
            public static readonly LocalizedText labGroup = new LocalizedText(new string[] { "Skupina", "Group", "Grupa"});

            /// <summary>
            /// The limit is counted in lbDays. ttValidity states that a number added by chip in
            /// pension mode is erased automatically once that many days have passed.
            /// </summary>
            public static readonly LocalizedText snudValidity = new LocalizedText(new string[] { "Omezená výchozí platnost", "Limited default validity", "Ograničena standardna valjanost"});
            /// <summary>
            /// Unit label only. The day count itself is entered in a separate control.
            /// </summary>
            public static readonly LocalizedText lbDays = new LocalizedText(new string[] { "dní", "days", "dani"});

            /// <summary>
            /// The relay digit stays the same in every slot. The times these labels name are
            /// explained by ttReX, which serves both relays.
            /// </summary>
            public static readonly LocalizedText labRe1 = new LocalizedText(new string[] { "Relé 1", "Relay 1", "Rele 1"});
            public static readonly LocalizedText labRe2 = new LocalizedText(new string[] { "Relé 2", "Relay 2", "Rele 2"});

            /// <summary>
            /// The unit '(min)' is part of the caption, so changing the input's unit means editing
            /// all three slots. ttAlRecovery explains what a zero value does.
            /// </summary>
            public static readonly LocalizedText labAlRecovery = new LocalizedText(new string[] { "doba zotavení po alarmu (min)", "alarm recovery time (min)", "vrijeme za povratak iz stanja alarma (min)"});

            /// <summary>
            /// Seconds here, '(sec)' or '(sek)', unlike the minutes of labAlRecovery. ttAlRingBack
            /// says each permitted number gets a call of this length.
            /// </summary>
            public static readonly LocalizedText labAlRingBack = new LocalizedText(new string[] { "délka zpětného volání při alarmu (sec)", "alarm call-back duration (sec)", "duljina povratnog poziva u slučaju alarma (sek)"});

            /// <summary>
            /// The password form's texts are in FPassSet, and ttMP explains what the master
            /// password allows.
            /// </summary>
            public static readonly LocalizedText butMP = new LocalizedText(new string[] { "Nastavit master heslo", "Set master password", "Dati MASTER lozinku"});

            /// <summary>
            /// Per ttSync, this sets the unit's clock from the PC clock. The resulting entry in the
            /// event list is worded by EventCaptions.TIME_SYNCHRONIZED.
            /// </summary>
            public static readonly LocalizedText butSyncTime = new LocalizedText(new string[] { "Synchronizovat čas", "Synchronize time", "Sinkronizirati vrijeme"});

            /// <summary>
            /// Followed by chbRingOnPowerDown, which starts in lower case and is meant to be read
            /// as the continuation of this caption.
            /// </summary>
            public static readonly LocalizedText chbSMSOnPowerDown = new LocalizedText(new string[] { "Odeslat SMS při výpadku napájení", "Send SMS on power down", "Poslati SMS poruku u slučaju nestanka napajanja"});

            /// <summary>
            /// A continuation caption: read after chbSMSOnPowerDown it gives 'Send SMS on power
            /// down and ring periodically'. labPowerDownRingInterval and ttPowerDownRingInterval
            /// word the repeat interval.
            /// </summary>
            public static readonly LocalizedText chbRingOnPowerDown = new LocalizedText(new string[] { "a periodicky prozvánět", "and ring periodically", "periodično ponavljanje pozivanja"});

            /// <summary>
            /// Per ttSMSOnTurnOff the SMS goes out before the backup batteries are empty.
            /// labTurnOffTimeout sets how far ahead of the turn-off that happens.
            /// </summary>
            public static readonly LocalizedText chbSMSOnTurnOff = new LocalizedText(new string[] { "Odeslat SMS před vypnutím", "Send SMS before turn off", "Poslati SMS poruku prije isključivanja"});

            public static readonly LocalizedText chbSMSOnPowerRecovery = new LocalizedText(new string[] { "Odeslat SMS při obnově napájení", "Send SMS on power recovery", "Poslati SMS poruku nakon obnove napajanja"});

            /// <summary>
            /// The four SMS options each pair with a tooltip of the same suffix: ttSMSOnPowerDown,
            /// ttSMSOnTurnOff, ttSMSOnPowerRecovery and ttSMSOnTurnOn.
            /// </summary>
            public static readonly LocalizedText chbSMSOnTurnOn = new LocalizedText(new string[] { "Odeslat SMS při zapnutí", "Send SMS on power on", "Poslati SMS poruku nakon uključivanja"});

            /// <summary>
            /// In minutes. Per ttPowerDownTimeout, the event is saved and the SMS sent only once
            /// mains power has been down this long. For example, with a value of 5, an outage that
            /// ends after 3 minutes does not reach that point.
            /// </summary>
            public static readonly LocalizedText labPowerDownTimeout = new LocalizedText(new string[] { "Prodleva vyhodnocení výpadku (minut):", "Power down evaluation timeout (minutes):", "Duljina procjene stanja kod prekida napajanja (minute):" });

            /// <summary>
            /// Minutes between repeated rings while power is down. For example, 30 gives a ring
            /// every half hour until power returns or an authorised user cancels, as
            /// ttRingOnPowerDown says.
            /// </summary>
            public static readonly LocalizedText labPowerDownRingInterval = new LocalizedText(new string[] { "Interval prozvánění (minut):", "Ring interval (minutes):", "Vrijeme zvonjenja (minute):" });

            /// <summary>
            /// An advance, not a delay. For example, with 10, the turn-off event and SMS come 10
            /// minutes before the unit switches off, per ttTurnOffTimeout.
            /// </summary>
            public static readonly LocalizedText labTurnOffTimeout = new LocalizedText(new string[] { "Předstih vyhodnocení vypnutí (minut):", "Turn off evaluation advance (minutes):", "Procjena stanja za isključenje (minute):" });

            /// <summary>
            /// The caption has no unit. ttVoltage gives volts in its Czech and Croatian slots, and
            /// says the unit turns itself off when the battery falls to this value.
            /// </summary>
            public static readonly LocalizedText labTurnOffVoltage = new LocalizedText(new string[] { "Kritické napětí baterie (pro vypnutí):", "Critical battery voltage (turn off):", "Kritični napon baterije (za isključivanje):" });

            /// <summary>
            /// Explained by ttSyncOnSMS: at each start the unit sends an SMS to the SMS centre and
            /// sets its date and clock from the response.
            /// </summary>
            public static readonly LocalizedText chbTimeOnSMS = new LocalizedText(new string[] { "Synchronizovat čas jednotky pomocí SMS", "Synchronize device time via SMS", "Sinkronizirati vrijeme jedinice putem SMS" });

            /// <summary>
            /// For this and the next two entries, the Croatian slot repeats the English text.
            /// </summary>
            public static readonly LocalizedText chbHostileMode = new LocalizedText(new string[] { "Nepřátelský režim", "Hostile mode", "Hostile mode" });

            /// <summary>
            /// Per ttDisarmAlarmByOpen, a successful relay activation also disarms the alarm.
            /// </summary>
            public static readonly LocalizedText chbDisarmAlarmByOpen = new LocalizedText(new string[] { "Vypnout alarm otevřením", "Disarm alarm by open", "Disarm alarm by open" });

            /// <summary>
            /// Per ttSafeRe2Only, relay 1 is disabled and relay 2 responds only to an exact ring
            /// count. RING_NO_SAFE_OPEN words a ring refused on those grounds.
            /// </summary>
            public static readonly LocalizedText chbSafeRe2Only = new LocalizedText(new string[] { "Jen bezpečné Re2 ", "Safe Re2 only", "Safe Re2 only" });

            #region TOOLTIPS
            /// <summary>
            /// Tooltips for the device settings tab.
            /// </summary>
            public class ToolTips
            {
                /// <summary>
                /// No placeholder, so the same text serves both relay labels, labRe1 and labRe2.
                /// </summary>
                public static readonly LocalizedText ttReX = new LocalizedText(new string[] { "Doba aktivace výstupního relé při prozvonění.", "Output relay activation time when triggered via ring.", "Vrijeme trajanja uključenog izlaznog releja poslje zvonjenja."});

                /// <summary>
                /// The '\n' splits activation and deactivation by Dallas chip from the signalling
                /// of the alarm state.
                /// </summary>
                public static readonly LocalizedText ttAlEnabled = new LocalizedText(new string[] {"Vstup bude sloužit k aktivaci a deaktivaci alarmu\npomocí Dallas čipu a k signalizaci alarmového stavu.",
                "The input will be used for alarm activation and deactivation\nvia Dallas chip and for signalization of it's state.", "Ulaz će biti korišćen za aktivaciju i deaktivaciju alarma\npomoću DALLAS čipa i za pokazivanje režima ALARM."
                });

                /// <summary>
                /// Tooltip for the pension option. The chips allowed to add numbers are listed in
                /// the pension grid of UCDallas.
                /// </summary>
                public static readonly LocalizedText ttPenEnabled = new LocalizedText(new string[] {"Vstup bude sloužit pro přidávání\ntelefonních čísel pomocí Dallas čipu.",
                "The input will be used for new telephone numbers\nadding through the use of Dallas chip", "Ulaz će biti korišćen za dodavanje\ntelefonskog broja pomoću DALLAS čipa."
                });

                /// <summary>
                /// The second line gives the unit and says shorter changes are ignored. For
                /// example, with a value of 3, a 2-second disturbance does not trigger the alarm.
                /// </summary>
                public static readonly LocalizedText ttAlWaitTime = new LocalizedText(new string[] {
                    "Minimální doba trvání poruchového stavu potřebná ke spuštění alarmu.\nUvedena v sekundách, kratší změny nebudou registrovány.",
                    "Minimal duration time of the disturbance state necessary to trigger the alarm.\nGiven in seconds, shorter changes will not be registered.",
                    "Najkraće vrijeme trajanja alarmnog stanja potrebnog za aktiviranje alarma\n U sekundama. Kraća stanja neće biti registrirana."
                });

                /// <summary>
                /// {0} is the relay number the alarm switches.
                /// </summary>
                public static readonly LocalizedText ttAlGoTime = new LocalizedText(new string[] { 
                    "Doba sepnutí výstupního relé {0} (např. sirény) při spuštění alarmu, uvedena v sekundách.\nPokud si nepřejete spínat výstup při alarmu, nastavte na nulu.", 
                    "Time of output relay {0} switch on (e.g. alert siren) when the alarm is triggered, given in seconds.\nIf you do not wish to switch the output when the alarm is triggered, set a zero value here.",
                    "Vrijeme trajanja aktiviranog izlaznog releja {0} (sirene) prilikom aktiviranja alarma u sekundama.\nAko neželite aktivirati izlaz prilokom alarma, napišite nulu."
                });

                /// <summary>
                /// Recipients are the numbers whose permission flags allow alarm SMS and rings, as
                /// set in DetailPanel.Permissions.
                /// </summary>
                public static readonly LocalizedText ttNotify = new LocalizedText(new string[] { 
                    "Při spuštění alarmu bude jednotka zasílat alarmové SMS\na prozvánět ta čísla, u nichž je nastaven příslušný příznak.", 
                    "When the alarm is triggered, the device will send SMS messages\nand perform rings to every number with the appropriate permissions.",
                    "Prilikom aktiviranja alarma će jedinica slari SMS poruke\n i zvoniti na brojeve koji su za to označeni"
                });

                /// <summary>
                /// Says that triggering alarm 1 also triggers alarm 2, for example to combine a
                /// silent and a loud alarm. The comma after the last element of the array
                /// initializer is allowed in C# and adds no fourth entry.
                /// </summary>
                public static readonly LocalizedText ttAl2Al1 = new LocalizedText(new string[] { 
                    "Ke spuštění alarmu 2 dojde i spuštěním alarmu 1.\nLze použít např. pro kombinaci tichý / hlasitý alarm.", 
                    "Alarm 2 can be triggered through the alarm 1 trigger.\nThis can be used for loud / silent alarm combination.",
                    "Prilikom aktiviranja ALARMa 2 će doći i do aktiviranja ALARMa 1.\nMože se koristiti narimjer za kombinaciju tihi / glasni alarm.",
                });

                /// <summary>
                /// Three lines: what the password allows, that the sender is then treated at Master
                /// level, and that each use is logged with the sender's number.
                /// EventCaptions.USING_PASSWORD words that use in the event list.
                /// </summary>
                public static readonly LocalizedText ttMP = new LocalizedText(new string[] { 
                    "Master heslo slouží ke správě jednotky z libovolného telefonního čísla (aniž by bylo uloženo v jednotce), pomocí SMS zpráv.\nPokud je v SMS zprávě použito heslo, jednotka automaticky považuje odesilatele za oprávněného na úrovni Master.\nPoužití hesla se ukládá jako zvláštní událost do paměti událostí, včetně čísla odesilatele.",
                    "Master password can be used for the device administration from any phone number (without need of presence in the device memory) via SMS.\nWhen the password is used in the message, the device considers the sender as a number with Master permission.\nUse of the password is stored as a special event in the events memory, including phone number of the sender.",
                    "MASTER lozinka se koristi za nastavljanje jedinice sa bilo kojeg telefonskog broja (ne mora biti upisan u memoriji) pomoću SMS poruke.\nAko je u SMS poruci napisana MASTER lozinka, jedinica će automatski računati sa tim brojem kao sa brojem na razini MASTER.\nKorišćenje lozinke MASTER se snima kao specijalni dogadjaj do memorije, zajedno sa korištenim telefonskim brojem."
                });

                public static readonly LocalizedText ttSync = new LocalizedText(new string[] { "Nastaví čas jednotky podle systémového času PC.", "Sets the device time according to system time of your PC.", "Nastavljanje vremena prema sistemskom satu PC"});

                /// <summary>
                /// Worded for opening the contact. ttDescent below words the closing case, and the
                /// two form a pair.
                /// </summary>
                public static readonly LocalizedText ttAscent = new LocalizedText(new string[] { "K aktivaci alarmu dojde rozepnutím kontaktu.", "The alarm is triggered by switching off the contact.", "Do aktiviranja alarma će doći prilikom otvaranja kontakta." });

                public static readonly LocalizedText ttDescent = new LocalizedText(new string[] { "K aktivaci alarmu dojde sepnutím kontaktu.", "The alarm is trigered by switching on the contact.", "Do aktiviranja alarma će doći prilikom zatvaranja kontakta." });

                /// <summary>
                /// Zero means alarm SMS go out for every alarm. Otherwise, within this rest time, a
                /// new alarm only rings. For example, with 10 minutes, an alarm 5 minutes after the
                /// inputs went quiet rings but sends no SMS.
                /// </summary>
                public static readonly LocalizedText ttAlRecovery = new LocalizedText(new string[] { 
                    "Minimální doba klidu, po jejímž uplynutí bude jednotka v případě nového alarmu\nopět posílat alarmové SMS na telefonní čísla s příslušným oprávněním (do té doby\nbude pouze prozvánět). Pokud chcete zasílat alarmové SMS vždy, nastavte nulu.", 
                    "Minimal duration of alarm inputs inactivity, after which new alarm SMS are sent to\nthe phone numbers with appropriate permissions, in case of a new alarm (until then\nalarm rings are performed). If you wish Alarm SMS to be sent always, set zero value.",
                    "Minimalna doba nakon koje u slučaju novnog alarma \njedinica ponovo šalje alarmove SMS poruke na označene\nbrojeve (do tada će samo zvoniti)"
                });

                /// <summary>
                /// The call length is in seconds, as labAlRingBack states. Each number holding the
                /// alarm permission gets a call of this length.
                /// </summary>
                public static readonly LocalizedText ttAlRingBack = new LocalizedText(new string[] { 
                    "Délka hovoru, který bude jednotka v případě alarmu provádět na každé\ntelefonní číslo uložené v paměti jednotky s příslušným oprávněním.", 
                    "Duration of a call, which the device will perform for every phone number\nstored in the device memory with appropriate permissions in case of alarm.",
                    "Duljina govora koju će jedinica u slučaju alarma provesti\nsa svakim brojem označenim za tu operaciju"
                });

                public static readonly LocalizedText ttSMSOnPowerDown = new LocalizedText(new string[] { 
                    "Jednotka odešle na vybraná telefonní čísla SMS o výpadku napájení (sítě).", 
                    "The device will send an SMS when the power (mains) is down to selected phone numbers.",
                    "Jedinica će na odgovarajuće brojeve poslati SMS poruku o nestanku napajanja"
                });

                /// <summary>
                /// The periodic rings stop when mains power returns or an authorised user cancels
                /// them.
                /// </summary>
                public static readonly LocalizedText ttRingOnPowerDown = new LocalizedText(new string[] { 
                    "Jednotka bude následně vybraná telefonní čísla prozvánět do obnovení napájení (sítě) nebo zrušení autorizovaným uživatelem.", 
                    "Consequently the device will ring the selected phone numbers until the power (mains) is restored or canceled by authorized user.",
                    "Jedinica će pozivati izabrane brojeve sve dok nebude obnovljeno napajanje strujom, ili nebude poništeno ovlašćenim korisnikom."
                });

                public static readonly LocalizedText ttSMSOnTurnOff = new LocalizedText(new string[] { 
                    "Jednotka odešle na vybraná telefonní čísla SMS o svém vypnutí.\nK tomu dojde před vyčerpáním záložních baterií.", 
                    "The device will send an SMS when turning off to selected phone numbers.\nThis will occur before the backup batteries are empty.",
                    "Jedinica će poslati na odgovarajuće brojeve SMS poruku o isključenju.\nTo se dešava prije potpunog ispražnjenja rezervne baterije."
                });

                public static readonly LocalizedText ttSMSOnPowerRecovery = new LocalizedText(new string[] { 
                    "Jednotka odešle na vybraná telefonní čísla SMS o obnově napájení (sítě).", 
                    "The device will send an SMS when the power (mains) is recovered to selected phone numbers.",
                    "Jedinica će poslati na odgovarajuće brojeve SMS poruku o obnovi napajanja."
                });

                public static readonly LocalizedText ttSMSOnTurnOn = new LocalizedText(new string[] { 
                    "Jednotka odešle na vybraná telefonní čísla SMS při svém zapnutí.", 
                    "The device will send an SMS when it is turned on to selected phone numbers.",
                    "Jedinica će poslati na odgovarajuće brojeve SMS poruku o uključenju."
                });

                public static readonly LocalizedText ttPowerDownTimeout = new LocalizedText(new string[] { 
                    "Po uplynutí této doby po výpadku napájení bude uložena příslušná událost\na odeslána informační SMS (pokud je tak nastaveno).", 
                    "When this time is elapsed during mains power down, relevant event will be saved\nand notification SMS will be sent (if configured so).",
                    "Po nestanku napajanje će nakon tog vremena biti snimljen \nodgovarajući dogadjaj i biti poslana SMS poruka (ako je tako nastavljena)"
                });

                public static readonly LocalizedText ttPowerDownRingInterval = new LocalizedText(new string[] { 
                    "Po uplynutí této doby bude prozvánění opakováno.", 
                    "The ring will be repeated when elapsed this time period.",
                    "Nakon tog vremena se pozivanje ponavlja."
                });

                public static readonly LocalizedText ttTurnOffTimeout = new LocalizedText(new string[] { 
                    "V případě výpadku napájení bude s tímto předstihem před vypnutím jednotky uložena příslušná událost\na odeslána informační SMS (pokud je tak nastaveno).", 
                    "In case of mains power down, with this time advance before device turn off a relevant event will be saved\nand notification SMS will be sent (if configured so).",
                    "Po nestanku napajanje će o toliko prije isključivanja biti snimljen \nodgovarajući dogadjaj i biti poslana SMS poruka (ako je tako nastavljena)"
                });

                public static readonly LocalizedText ttVoltage = new LocalizedText(new string[] { 
                    "Minimální napětí baterie ve voltech, při kterém se jednotka automaticky vypne.", 
                    "Minimal battery voltage when the device will turn off itself.",
                    "Minimalni napon baterije u Voltima, kada se jedinica automatski isključi"
                });

                /// <summary>
                /// Spells out the pension-mode rule: once the day count has passed, a number added
                /// by chip is erased automatically. For example, 7 means the number disappears a
                /// week after it was added, an event worded by NUM_VALIDITY_ERASE.
                /// </summary>
                public static readonly LocalizedText ttValidity = new LocalizedText(new string[] { 
                    "Počet dní, po které bude telefonní číslo přidané pomocí Dallas čipu (v řežimu Penzion)\nplatné. Po uplynutí této doby bude z paměti jednotky autoamticky vymazáno.", 
                    "Count of days, when a telehone number added via Dallas chip (in pension mode)\nwill be valid. After this time, it will be deleted from the device memory automatically.",
                    "Valjanost telefonskog broja dodanog Dallas čipom (u režimu PENZION) u danima. \nNakon toga će broj biti automatski izbrisan iz memorije."
                });

                /// <summary>
                /// The third line gives the reason: correct event times depend on this clock
                /// synchronisation.
                /// </summary>
                public static readonly LocalizedText ttSyncOnSMS = new LocalizedText(new string[] { 
                    "Při každém zapnutí jednotka odešle SMS zprávu na SMS centrum\na podle odezvy si synchronizuje čas a datum.\nToto nastavení je nezbytné pro správné zaznamenávání události.",
                    "On every start-up the device will send an SMS message to the SMS center\nand synchronizes it's date and clock according to the response.\nThis settings is necessary for appropriate events recording.",
                    "Prilikom svakoga uključivanja jedinice se pošalje SMS poruka na SMS centralu\ni tako si sinkronizira sat i datum.\nTo je obavezno za točno registriranje dogadjaja."
                });

                /// <summary>
                /// Unknown callers are answered and hung up on. EventCaptions.UNKNOWN_NUMBER words
                /// the refused ring that results.
                /// </summary>
                public static readonly LocalizedText ttHostileMode = new LocalizedText(new string[] { 
                    "Při prozvánění neznámým číslem jednotka zvedne a zavěsí.", 
                    "The unit answers call and hangs up in case of unknown number.",
                    "The unit answers call and hangs up in case of unknown number."
                });

                public static readonly LocalizedText ttDisarmAlarmByOpen = new LocalizedText(new string[] { 
                    "Úspěšné sepnutí výstupu zároveň deaktivuje alarm.", 
                    "Successfull relay activation will also disarm alarm.",
                    "Successfull relay activation will also disarm alarm."
                });

                public static readonly LocalizedText ttSafeRe2Only = new LocalizedText(new string[] { 
                    "Vyřadí funkci relé 1 a relé 2 může být aktivováno jen přesným počtem zazvonění (délkou prozvonění).", 
                    "Disables relay 1 function and relay 2 can be activated by precise count of rings (the length of call) only.",
                    "Disables relay 1 function and relay 2 can be activated by precise count of rings (the length of call) only."
                });
            }
            #endregion

            #region FPASSSET
            /// <summary>
            /// Texts for the master password form.
            /// </summary>
            public class FPassSet
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Nastavení master hesla", "Master password settings", "Nastavljanje glavne lozinke"});

                /// <summary>
                /// The three fields come in the order old, new, new again, and ttP1, ttP2 and ttP3
                /// hold their tooltips in the same order.
                /// </summary>
                public static readonly LocalizedText labOldPass = new LocalizedText(new string[] { "Staré heslo", "Old password", "Stara lozinka" });

                public static readonly LocalizedText labNewPass = new LocalizedText(new string[] { "Nové heslo", "New password", "Nova lozinka" });

                public static readonly LocalizedText labNewPassAgain = new LocalizedText(new string[] { "Nové heslo (zopakovat)", "New password (again)", "Ponoviti novu lozinku" });

                #region TOOLTIPS
                /// <summary>
                /// Tooltips for the three password boxes: old, new, and the repeat of new. An empty
                /// old or new box has the meaning described in each text.
                /// </summary>
                public class ToolTips
                {
                    /// <summary>
                    /// A first-time entry leaves this box empty, so an empty old password is a
                    /// valid input here.
                    /// </summary>
                    public static readonly LocalizedText ttP1 = new LocalizedText(new string[] { 
                        "Heslo zapsané v jednotce. Pokud zadáváte heslo poprvé nebo\nv jednotce není žádné heslo uloženo, nechte toto pole prázdné.", 
                        "Password written in the device. If you enter password for the first time\nor there is no password written in the device, keep this box empty.",
                        "Lozinka je snimljena u memoriji. Ako lozinku pišete prvi puta,\nili u jedinici nije upisana nikakva lozinka, ostavite prazno."
                    });

                    /// <summary>
                    /// Empty here means removing the password from the unit and not using it at
                    /// all.
                    /// </summary>
                    public static readonly LocalizedText ttP2 = new LocalizedText(new string[] { 
                        "Nové heslo pro zápis do jednotky. Pokud chcete heslo z jednotky\nodstranit (heslo vůbec nepoužívat), nechte toto pole prázdné.", 
                        "New password to be written into the device. If you wish to remove password\nfrom the device (disable using the password feature), keep this box empty.",
                        "Nova lozinka za snimanje u jedinicu. Ako želite lozinku\nizbrisati (ili je nekoristiti), ostavite prazno."
                    });

                    public static readonly LocalizedText ttP3 = new LocalizedText(new string[] { 
                        "Musí být stejné jako předchozí.", 
                        "Must be the same as previous one.",
                        "Mora biti ista kao i prva."
                    });
                }
                #endregion

                /// <summary>
                /// Shared title for the password validation message boxes that follow.
                /// </summary>
                public static readonly LocalizedText msgBoxTitle = new LocalizedText(new string[] { "Neplatné heslo", "Invalid Password", "Netočna lozinka" });

                /// <summary>
                /// Shown when the new password and its repeat differ, the rule ttP3 states.
                /// </summary>
                public static readonly LocalizedText msgBoxNotEquals = new LocalizedText(new string[] { "Špatně zadané nové heslo (liší se v prvním a druhém zadání)", "New password written incorrectly (first one differs from the second)", "Greška lozinke (prva i druga su različite)"});

                /// <summary>
                /// The text gives no number, so changing the minimum length needs no edit here.
                /// </summary>
                public static readonly LocalizedText msgBoxTooShort = new LocalizedText(new string[] { "Heslo je příliš krátké.", "New password is too short.", "Lozinka je prekratka." });

                /// <summary>
                /// It names no allowed or forbidden characters, so it stays correct if the allowed
                /// set changes.
                /// </summary>
                public static readonly LocalizedText msgBoxInvalid = new LocalizedText(new string[] { "Nové heslo obsahuje některé nepovolené znaky.", "New password contains some invalid characters.", "Nova lozinka sadrži nedopušteni znak." });

                /// <summary>
                /// Reports that the old password entered does not match the one stored in the unit.
                /// </summary>
                public static readonly LocalizedText msgBoxWrong = new LocalizedText(new string[] { "Špatně zadané staré heslo (liší se od hesla v jednotce).", "Incorrect old password (differs from the one set in the device).", "Pogrešno napisana lozinka (različita od lozinke u jedinici)." });

            }
            #endregion

            #region FFACTRYRELOAD
            /// <summary>
            /// Texts for the factory defaults form. Each check box selects one part of the data to
            /// reset.
            /// </summary>
            public class FFactoryReload
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Obnova továrního nastavení", "Factory defaults reload", "Vratiti na fabričko nastavljanje" });

                /// <summary>
                /// A warning sentence, then the instruction to choose the options or cancel the
                /// operation.
                /// </summary>
                public static readonly LocalizedText lbInfo = new LocalizedText(new string[] { "POZOR! Tímto dojde k přepsání nastavení jednotky a dat v ní uložených do výchozího továrního nastavení. Zvolte možnosti nastavení, nebo operaci stornujte.", "WARNING! The device settings and data stored in the unit will be overwritten with factory defaults. Select the settings options, or cancel the operation.", "POZOR! Time dolazi do prepisivanja podataka u jedinici. Potvrdite operaciju ili odustanite." });

                public static readonly LocalizedText chbPhonePermissions = new LocalizedText(new string[] { "Nastavit výchozí oprávnění všem telefonům", "Assign default permissions to all phone numbers", "Nastaviti osnovno ovlaštenje svim telefonima" });

                /// <summary>
                /// Credit and output activation prices are reset together, matching DetailPanel's
                /// gbCredit group with labCredit, labPrice1 and labPrice2.
                /// </summary>
                public static readonly LocalizedText chbPhoneCredits = new LocalizedText(new string[] { "Nastavit výchozí kredit a ceny aktivací výstupů všem telefonům", "Assign default credit and output activation prices to all phone numbers", "Nastaviti osnovni kredit i cijenu aktiviranja izlaza svim telefonima" });

                public static readonly LocalizedText chbPhoneValidities = new LocalizedText(new string[] { "Nastavit neomezenou platnost všem telefonům", "Assign unlimited validity to all phone numbers", "Nastaviti neograničenu valjanost svim telefonima" });

                public static readonly LocalizedText chbCalendar = new LocalizedText(new string[] { "Nastavit neomezené časové zóny všem skupinám uživatelů", "Assign unlimited time zones to all user groups", "Nastaviti neograničenu vremensku zonu svim telefonima" });

                /// <summary>
                /// Covers the settings under gbOutputRelays, the two alarm groups and
                /// gbBackupSettings.
                /// </summary>
                public static readonly LocalizedText chbDeviceSettings = new LocalizedText(new string[] { "Nastavit výchozí nastavení alarmů, časů relé a napájení jednotky", "Reload default alarm, relay times and power supply settings", "Nastaviti osnovno podešavanje alarma, releja i napajanja jedinice" });
            }
            #endregion
        }
        #endregion

        #region FDATABASECLEARSELECT
        /// <summary>
        /// Texts for choosing which database parts to delete.
        /// </summary>
        public class FDatabaseClearSelect
        {
            /// <summary>
            /// Caption of the part selection form. DatabaseClearConfirmDialog words the
            /// confirmation that follows it.
            /// </summary>
            public static readonly LocalizedText Title = new LocalizedText(new string[] { "Vymazání částí databáze", "Deleting parts of database", "Brisanje dijela databaze" });

            /// <summary>
            /// Five parts can be chosen: events, phone data, group names, access calendar and
            /// Dallas chips.
            /// </summary>
            public static readonly LocalizedText chbEventList = new LocalizedText(new string[] { "Události", "Events", "Dogadjaji" });
            public static readonly LocalizedText chbPhoneItems = new LocalizedText(new string[] { "Údaje o telefonech", "Phone data", "Informacije o telefonima" });
            public static readonly LocalizedText chbGroupNames = new LocalizedText(new string[] { "Názvy skupin uživatelů", "User groups names", "Imena grupa korisnika" });
            public static readonly LocalizedText chbCalendar = new LocalizedText(new string[] { "Kalendář přístupů", "Access calendar", "Kalendar dostupnosti" });
            public static readonly LocalizedText chbDallasChips = new LocalizedText(new string[] { "Dallas čipy", "Dallas chips", "Dallas čipovi" });
        }
        #endregion

        #region FFILTER
        /// <summary>
        /// Texts for the event filter form.
        /// </summary>
        public class FFilter
        {
            /// <summary>
            /// Caption of the event filter. The group boxes below name the criteria: event ID,
            /// event time, phone number and a free condition string.
            /// </summary>
            public static readonly LocalizedText Title = new LocalizedText(new string[] { "Filtrovat podle...", "Filter according to...", "Filtrirati prema..." });

            public static readonly LocalizedText gbEvID = new LocalizedText(new string[] { "ID události", "Event ID", "ID dogadjaja" });
            public static readonly LocalizedText gbEvTime = new LocalizedText(new string[] { "Času události", "Event time", "Vremenu dogadjaja" });
            public static readonly LocalizedText gbPhoneNum = new LocalizedText(new string[] { "Telefonního čísla", "Phone number", "Telefonskom broju" });
            /// <summary>
            /// A free-form condition for advanced users. ttCondition explains it and says it is
            /// combined with the other criteria by AND.
            /// </summary>
            public static readonly LocalizedText gbCondition = new LocalizedText(new string[] { "Podmínkového řetězce (pro pokročilé uživatele)", "Condition string (for advanced users)", "Posebnom tekstu (za napredne korisnike)" });

            public static readonly LocalizedText chbSelect = new LocalizedText(new string[] { "vybrat", "select", "izaberi" });
            public static readonly LocalizedText labFrom = new LocalizedText(new string[] { "Od", "From", "Od" });
            public static readonly LocalizedText labTo = new LocalizedText(new string[] { "Do", "To", "Do" });
            /// <summary>
            /// Lead-in for the cbTS choices.
            /// </summary>
            public static readonly LocalizedText labTimeSelect = new LocalizedText(new string[] { "Zvolte požadovaný interval:", "Choose the desired interval:", "Izaberite željeni interval:" });
            /// <summary>
            /// Choices for the time interval combo box, read by position: 0 = from date, 1 = to
            /// date, 2 = from-to.
            /// </summary>
            public static readonly LocalizedText[] cbTS = new LocalizedText[] {
                    new LocalizedText(new string[] { "od data", "from date", "od datuma"}),
                    new LocalizedText(new string[] { "do data", "to date", "do datuma"}),
                    new LocalizedText(new string[] { "od - do", "from - to", "od - do"}),
            };
            #region TOOLTIPS
            public class ToolTips
            {
                /// <summary>
                /// The filter matches only the last 9 digits of a number, as the events list shows
                /// them.
                /// </summary>
                public static readonly LocalizedText ttPhoneNum = new LocalizedText(new string[] { 
                    "Zadejte pouze posledních 9 číslic telefonního čísla\n(tak jak je zobrazeno ve výpisu událostí).", 
                    "Enter last 9 digits of the phone number\n(as it is displayed in the events listing).",
                    "Napišite samo posljednjih 9 cifara telefonskog broja\n(kao što je pokazano u spisku dogadjaja)."
                });

                /// <summary>
                /// '\n' is placed by hand in each slot. The English slot breaks twice within the
                /// parenthesis.
                /// </summary>
                public static readonly LocalizedText ttEvID = new LocalizedText(new string[] { 
                    "Zadejte ID číslo události (tak jak je\nzobrazeno ve sloupci ID ve výpisu událostí).", 
                    "Enter ID number of the event\n(like the\none in the ID column of the events listing).",
                    "Napišite ID broj dogadjaja\n(kao što je pokazano u kolonki ID spiska dogadjaja)."
                });

                public static readonly LocalizedText ttOperator = new LocalizedText(new string[] { "Operátor porovnání.", "Comparsion operator.", "Operator usporedbe." });

                /// <summary>
                /// Help text for the free condition string. The keywords and operators in the
                /// examples are the same in every language and must not be translated. Values for
                /// Number and RTC are quoted; EventID values are not.
                /// </summary>
                public static readonly LocalizedText ttCondition = new LocalizedText(new string[] { 
                    "Zde můžete zadat libovolný řetězec podmínek, na jehož základě bude proveden výběr.\nTento řetězec lze použít v kombinaci s předchozími podmínkami (je s nimi spjat operátorem AND).\n\nPovolené logické operátory:\nAND - logický součin (a zázoveň)\nOR - logický součet (a nebo)\nNOT - negace\n\nPovolené matematické operátory:\n= je rovno\n< je menší\n> je větší\n<= je menší nebo rovno\n>= je větší nebo rovno\n( ) závorky\n\nKlíčová slova:\nEventID - ID číslo události (hodnoty zadávejte bez apostrofů)\nNumber - telefonní číslo nebo číslo Dallas chipu (hodnoty zadávejte s apostrofy)\nRTC - čas události (hodnoty zadávejte s apostrofy)\n\nPříklady:\nEventID >= 100 AND EventID <= 119\nNumber > '723000000' AND Number < '723999999'\n(Number = '700111222' OR Number = '700333444') AND EventID = 40", 
                    "Here you can enter any string of conditions, upon which base the selection will be done.\nThis string can be used in combination with previous conditions (bound with AND operator).\n\nAllowed logic operators:\nAND - logic conjunction\nOR - logic disjunction\nNOT - negation\n\nAllowed mathematical operators:\n= is equal\n< is less than\n> is greater than\n<= is less or equal\n>= is greater or equal\n( ) parenthesis\n\nKeywords:\nEventID - ID number of the event (enter values without single quote marks)\nNumber - phone or Dallas chip number (enter values with single quote marks)\nRTC - time of the event (enter values with single quote marks)\n\nExamples:\nEventID >= 100 AND EventID <= 119\nNumber > '723000000' AND Number < '723999999'\n(Number = '700111222' OR Number = '700333444') AND EventID = 40",
                    "Ovdje možete napisati tekst prema kojem će se izvršiti izbor.\nTaj tekst može biti i u kombinaciji sa drugim uvjetima (spojeni sa AND).\n\nDozvoljene logičke operacije su:\nAND - logičko sabiranje (ujedno i)\nOR - logičko množenje (ili)\nNOT - negiranje\n\nDozvoljene matematičke operacije:\n= isto je\n< manje je\n> veće je\n<= manji je ili isti\n>= veći je ili isti\n() zagrada\n\nGlavne riječi su:\nEventID - ID broj dogadjaja (vrijednost pišite bez znaka navodjenja)\nNumber - telefonski broj ili broj Dallas čipa (vrijednost pišite sa znakom navodjenja)\nRTC - vrijeme dogadjaja (vrijednost pišite sa znakom navodjenja)\n\nPrimjer:\nEventID >= 100 AND EventID <= 119\nNumber > '723000000' AND Number < '723999999'\n(Number = '700111222' OR Number = '700333444') AND EventID = 40"
                });
            }
            #endregion

            /// <summary>
            /// Message box texts shown when a filter value or condition string is rejected.
            /// </summary>
            public static readonly LocalizedText msgErrTitle = new LocalizedText(new string[] { "Chyba", "Error", "Greška" });
            /// <summary>
            /// Covers both a bad single value and a bad condition string, so the message cannot say
            /// which of the two was rejected.
            /// </summary>
            public static readonly LocalizedText msgErrText = new LocalizedText(new string[] { "Nesprávné zadání hodnoty nebo podmínkového řetězce.", "Invalid value or condition string.", "Pogrešno zapisani podaci ili poseban tekst." });
        }
        #endregion

        #region UCPHONELIST
        /// <summary>
        /// Texts for the phone number list tab.
        /// </summary>
        public class UCPhoneList
        {
            public static readonly LocalizedText Name = new LocalizedText(new string[] { "Telefonní čísla", "Phone numbers", "Telefonski brojevi" });

            #region DATAGRIDVIEW
            /// <summary>
            /// Caption and column headers for the phone grid.
            /// </summary>
            public class DGHeaders
            {
                /// <summary>
                /// The trailing space separates the caption from the count appended after it.
                /// </summary>
                public static readonly LocalizedText dgCaption = new LocalizedText(new string[] { "Počet zobrazených telefonů: ", "Shown phones count: ", "Broj prikazanih telefona: " });

                /// <summary>
                /// The DetailPanel labels labPosition to labGroup repeat these header words exactly
                /// in all three slots.
                /// </summary>
                public static readonly LocalizedText dgvColPosition = new LocalizedText(new string[] { "Pozice", "Position", "Pozicija" });
                public static readonly LocalizedText dgvColPhoneNumber = new LocalizedText(new string[] { "Telefonní číslo", "Phone number", "Telefonski broj" });
                public static readonly LocalizedText dgvColSurname = new LocalizedText(new string[] { "Příjmení", "Surname", "Prezime" });
                public static readonly LocalizedText dgvColFirstName = new LocalizedText(new string[] { "Kř. jméno", "First name", "Ime" });
                public static readonly LocalizedText dgvColGroupName = new LocalizedText(new string[] { "Skupina", "Group", "Grupa" });
                /// <summary>
                /// Credit and the two prices appear both as grid headers here and in DetailPanel,
                /// under gbCredit, labPrice1 and labPrice2, with the same words.
                /// </summary>
                public static readonly LocalizedText dgvColCredit = new LocalizedText(new string[] { "Kredit", "Credit", "Kredit" });
                /// <summary>
                /// ttPrice words each price as the charge for one output, with the output number as
                /// {0}.
                /// </summary>
                public static readonly LocalizedText dgvColPrice1 = new LocalizedText(new string[] { "Cena 1", "Price 1", "Cijena 1" });
                public static readonly LocalizedText dgvColPrice2 = new LocalizedText(new string[] { "Cena 2", "Price 2", "Cijena 2" });
            }
            #endregion

            #region TOOLTIPS
            public class ToolTips
            {
                public static readonly LocalizedText ttDG = new LocalizedText(new string[] {
                    "Telefonní čísla uložená v jednotce (nebo databázi).",
                    "Phone numbers stored in the device (or database).",
                    "Telefonski brojevi snimljeni u jedinici (ili databazi)."
                });

                /// <summary>
                /// The English slot points to the 'Application settings' menu by name, which is
                /// MainMenu.miAppSettings. Renaming that item means updating this text too.
                /// </summary>
                public static readonly LocalizedText ttPhoneNumber = new LocalizedText(new string[] {
                    "Pro zadání čísla v mezinárodním formátu použijte znak '+'.\nV opačném případě bude automaticky použito výchozí předčíslí (viz menu Nastavení aplikace).",
                    "For an international number format insert '+' character first.\nOtherwise default prefix number will be used (see the Application settings menu).",
                    "Za pisanje telefonskog broja u medjunarodnom formatu koristite znak '+'.\nU protivnom će biti automatski iskorišćen nastavljeni prefiks (vidi menu Nastavljanje programa)."
                });

                /// <summary>
                /// Time zones per group are set in the Calendar tab, whose title UCCalendar.Name
                /// matches the 'Calendar' this text names.
                /// </summary>
                public static readonly LocalizedText ttGroups = new LocalizedText(new string[] {"Skupina definuje časové okno, ve kterém je telefon oprávněn ovládat výstupy.\nNastavení časových oken najdete menu Kalendář.",
                "The group defines the time-zone, when the phone number is allowed to control the outputs.\nSee the Calendar menu for time-zone settings.", "Grupa definiše vremenski interval u kojem je broj ovlašćen aktivirati izlaz.\nIntervali su u meniju Kalendar."
                });

                /// <summary>
                /// For example, with a credit of 10 and a price of 2, five activations use up the
                /// credit. The next attempt matches RING_RE1_NO_CREDIT or SET_REx_NO_CREDIT.
                /// </summary>
                public static readonly LocalizedText ttUseCredit = new LocalizedText(new string[] {"Pokud se u telefonního čísla se používá kredit, je mu za každé sepnutí\nvýstupu stržena nastavená částka ze zbývajícího kreditu.",
                "When the credit function is used with the number, a predefined value is\nsubtracted from the remaining credit with every output activation.", "Ako se kod telefonskog broja koristi kredit, onda mu je\nza svako aktiviranje izlaza oduzeta nastavljena suma sa ostatka kredita."
                });

                /// <summary>
                /// Describes the Master permission, captioned by Permissions.chbPerm7.
                /// </summary>
                public static readonly LocalizedText ttMaster = new LocalizedText(new string[] {
                    "Telefonní číslo může provádět nastavení jednotky prostřednictvím SMS,\njako je přidávání a odebírání oprávněných čísel, nastavování alarmů, apod.",
                    "The phone number can perform device settings via SMS,\nsuch as new numbers adding, erasing, alarm setting, etc.",
                    "Telefonski broj je ovlašćen putem SMS poruka mijenjati nastavljanje jedinice,\nkao što je dodavanje i brisanje brojeva, nastavljanje alarma i slično."
                });

                /// <summary>
                /// Describes Permissions.chbStatus4 ('System SMS'): the number receives power-down
                /// and recovery notices.
                /// </summary>
                public static readonly LocalizedText ttSystemSMS = new LocalizedText(new string[] {
                    "Na telefonní číslo budou zasílány systémové SMS,\njako jsou informace o výpadku a obnově napájení.",
                    "System SMS like power down and recovery\nnotification will be sent to this phone number.",
                    "Na telefonski broj će biti poslane sistemske SMS poruke, \nkao na pr. informacije o napajanju"
                });

                /// <summary>
                /// Describes Permissions.chbStatus5 ('I/O query'). Answered queries appear in the
                /// event list as GETIN_ANSWERED and GETOUT_ANSWERED.
                /// </summary>
                public static readonly LocalizedText ttIOQuery = new LocalizedText(new string[] {
                    "Umožňuje uživateli získávat informace\no stavu vstupů a výstupů pomocí SMS.",
                    "Allows the user querying information\nabout the inputs and outputs state via SMS.",
                    "Omogućava korisniku dobijati SMS porukama informacije \no stanju ulaza i izlaza"
                });

                /// <summary>
                /// Points to the right-click menus whose items are in DetailPanel.ContextMenus.
                /// </summary>
                public static readonly LocalizedText ttContext = new LocalizedText(new string[] {"Tip: Použijte pravé tlačítko myši k pokročilému nastavení.",
                "Tip: Use the right mouse button for enhanced settings.", "Tip: koristite desno tipkalo miša za dalja nastavljanja."
                });

                public static readonly LocalizedText ttCredit = new LocalizedText(new string[] {
                    "Kredit přiřazený tomuto číslu.",
                    "Credit assigned to this number",
                    "Kredit tog broja"
                });

                /// <summary>
                /// {0} is the output number whose price this is.
                /// </summary>
                public static readonly LocalizedText ttPrice = new LocalizedText(new string[] {
                    "Cena, která je číslu odečtena z kreditu\nza každou aktivaci výstupu {0}.",
                    "The price, that is subtracted from the number's\ncredit for every activaion of output {0}.",
                    "Cijena koja će biti broju oduzeta\nza svaku aktivaciju izlaza."
                });
            }
            #endregion

            #region DETAILPANEL
            /// <summary>
            /// Texts for the detail panel of the selected phone.
            /// </summary>
            public class DetailPanel
            {
                public static readonly LocalizedText labPosition = new LocalizedText(new string[] { "Pozice", "Position", "Pozicija" });
                public static readonly LocalizedText labPhoneNumber = new LocalizedText(new string[] { "Telefonní číslo", "Phone number", "Telefonski broj" });

                public static readonly LocalizedText labSurname = new LocalizedText(new string[] { "Příjmení", "Surname", "Prezime" });
                public static readonly LocalizedText labFirstName = new LocalizedText(new string[] { "Kř. jméno", "First name", "Ime" });
                public static readonly LocalizedText labGroup = new LocalizedText(new string[] { "Skupina", "Group", "Grupa" });

                public static readonly LocalizedText gbPhoneInfo = new LocalizedText(new string[] { "Informace o telefonu", "Phone informations", "Informacije o telefonu" });

                public static readonly LocalizedText gbPermissions = new LocalizedText(new string[] { "Oprávnění", "Permissions", "Ovlaštenja" });

                #region PERMISSIONS
                /// <summary>
                /// Permission check box captions. The digit in each name is the permission or
                /// status position, not a list index. Numbers 4 and 5 are absent among the chbPerm
                /// entries, so the captions cannot be filled by a loop from 0.
                /// </summary>
                public class Permissions
                {
                    /// <summary>
                    /// Two lead-in labels split the permission check boxes: those placed under
                    /// labAlarms and those placed under labOutputs.
                    /// </summary>
                    public static readonly LocalizedText labAlarms = new LocalizedText(new string[] { "Alarmy:", "Alarms:", "Alarmi:" });
                    public static readonly LocalizedText labOutputs = new LocalizedText(new string[] { "Výstupy:", "Outputs:", "Izlazi:" });

                    /// <summary>
                    /// Identical captions appear in pairs. The surrounding labels (alarms or
                    /// outputs) tell them apart on the form.
                    /// </summary>
                    public static readonly LocalizedText chbPerm0 = new LocalizedText(new string[] { "prozvoněním", "via ring", "zvonjenjem" });
                    /// <summary>
                    /// Pairs with chbPerm0 ('via ring'). chbPerm2 and chbPerm3 are the 'via SMS'
                    /// pair.
                    /// </summary>
                    public static readonly LocalizedText chbPerm1 = new LocalizedText(new string[] { "prozvoněním", "via ring", "zvonjenjem" });
                    public static readonly LocalizedText chbPerm2 = new LocalizedText(new string[] { "SMSkou", "via SMS", "preko SMS" });
                    public static readonly LocalizedText chbPerm3 = new LocalizedText(new string[] { "SMSkou", "via SMS", "preko SMS" });
                    /// <summary>
                    /// The credit permission, explained by ttUseCredit.
                    /// </summary>
                    public static readonly LocalizedText chbPerm6 = new LocalizedText(new string[] { "Kredit", "Credit", "Kredit" });

                    /// <summary>
                    /// Left as 'Master' in every slot and described by ttMaster.
                    /// </summary>
                    public static readonly LocalizedText chbPerm7 = new LocalizedText(new string[] { "Master", "Master", "Master" });

                    /// <summary>
                    /// The status boxes run SMS, SMS, ring, ring, the reverse of chbPerm0 to
                    /// chbPerm3, which run ring, ring, SMS, SMS.
                    /// </summary>
                    public static readonly LocalizedText chbStatus0 = new LocalizedText(new string[] { "SMSkou", "via SMS", "preko SMS" });
                    public static readonly LocalizedText chbStatus1 = new LocalizedText(new string[] { "SMSkou", "via SMS", "preko SMS" });
                    public static readonly LocalizedText chbStatus2 = new LocalizedText(new string[] { "prozvoněním", "via ring", "zvonjenjem" });
                    public static readonly LocalizedText chbStatus3 = new LocalizedText(new string[] { "prozvoněním", "via ring", "zvonjenjem" });
                    /// <summary>
                    /// Described by ttSystemSMS.
                    /// </summary>
                    public static readonly LocalizedText chbStatus4 = new LocalizedText(new string[] { "Systémové SMS", "System SMS", "Sistemska SMS" });

                    /// <summary>
                    /// Described by ttIOQuery.
                    /// </summary>
                    public static readonly LocalizedText chbStatus5 = new LocalizedText(new string[] { "Zjišťovat I/O", "I/O query", "Saznati I/O" });
                }
                #endregion

                /// <summary>
                /// Credit group. labCredit names the amount left after each priced activation.
                /// </summary>
                public static readonly LocalizedText gbCredit = new LocalizedText(new string[] { "Kredit", "Credit", "Kredit" });
                public static readonly LocalizedText labCredit = new LocalizedText(new string[] { "Zbývající kredit", "Remaining credit", "Ostatak kredita" });
                public static readonly LocalizedText labPrice1 = new LocalizedText(new string[] { "Cena 1", "Price 1", "Cijena 1" });
                public static readonly LocalizedText labPrice2 = new LocalizedText(new string[] { "Cena 2", "Price 2", "Cijena 2" });

                /// <summary>
                /// Validity group. chbValidity's caption is only 'till', so it needs a value shown
                /// after it to read as a phrase.
                /// </summary>
                public static readonly LocalizedText gbValidity = new LocalizedText(new string[] { "Omezená platnost", "Limited validity", "Ograničena valjanost" });
                public static readonly LocalizedText chbValidity = new LocalizedText(new string[] { "do", "till", "do" });

                #region CONTEXTMENUS
                /// <summary>
                /// Context menu items that copy the current settings to all records or to one
                /// group.
                /// </summary>
                public class ContextMenus
                {
                    /// <summary>
                    /// The items come in pairs per setting, an 'all records' entry followed by a
                    /// 'group {0}' entry: permissions here, then credit, then validity.
                    /// </summary>
                    public static readonly LocalizedText miPermGroupAll = new LocalizedText(new string[] { "Použít toto nastavení pravomocí pro všechny záznamy", "Use these permission settings for all records", "Iskoristiti to nastaveno ovlaštenje za sve korisnike"});
                    /// <summary>
                    /// {0} receives the group name.
                    /// </summary>
                    public static readonly LocalizedText miPermGroup = new LocalizedText(new string[] { "Pouze pro skupinu {0}", "Only for group {0}", "Samo za grupu {0}" });
                    public static readonly LocalizedText miCreditGroupAll = new LocalizedText(new string[] { "Použít toto nastavení kreditu pro všechny záznamy", "Use these credit settings for all records", "Iskoristiti taj nastavljeni kredit za sve krisnike"});
                    public static readonly LocalizedText miCreditGroup = new LocalizedText(new string[] { "Pouze pro skupinu {0}", "Only for group {0}", "Samo za grupu {0}" });
                    public static readonly LocalizedText miValidityGroupAll = new LocalizedText(new string[] { "Použít toto nastavení platnosti pro všechny záznamy", "Use these validity settings for all records", "Iskoristiti tu nastavenu valjanost za sve korisnike"});
                    public static readonly LocalizedText miValidityGroup = new LocalizedText(new string[] { "Pouze pro skupinu {0}", "Only for group {0}", "Samo za grupu {0}" });
                }
                #endregion
            }
            #endregion


            #region EXPORTFAILEDDIALOG
            /// <summary>
            /// Message shown when exporting the phone list fails.
            /// </summary>
            public class ExportFailedDialog
            {
                /// <summary>
                /// The generic 'Error' title, the same words as FFilter.msgErrTitle and
                /// FDallasIDChange.msgErrTitle.
                /// </summary>
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Chyba", "Error", "Greška" });

                public static readonly LocalizedText Message = new LocalizedText(new string[] { "Nepodařilo se exportovat data.", "Data export failed.", "Izvoz podataka nije uspjelo." });
            }
            #endregion

            #region DELETECONFIRMDIALOG
            /// <summary>
            /// Confirmation pair for deleting the selected phone record.
            /// </summary>
            public class DeleteConfirmDialog
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Mazání položky", "Deleting item", "Izbrisati korisnika" });

                /// <summary>
                /// Worded as a yes/no question about the selected record.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] { "Opravdu si přejete smazat vybraný záznam?", "Do you really want to delete selected item?", "Stvarno želite izbrisati izabranog korisnika?" });
            }
            #endregion

            #region DUPLICITYCHECKDIALOG
            /// <summary>
            /// Shown when the entered phone number is already stored.
            /// </summary>
            public class DuplicityCheckDialog
            {
                /// <summary>
                /// The same title as MinimalPhoneLengthDialog.Title in all three slots.
                /// </summary>
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Chyba v zadání", "Input error", "Pogrešno napisano" });

                /// <summary>
                /// No placeholder, so the duplicate number itself is not named in the message.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] { "Toto číslo je již v jednotce zapsáno, zkontrolujte prosím zadání.", "This phone number is already saved in the device, please check the entered number.", "Taj broj je već zapisan u jedinici, prekontrolišite napisani broj" });
            }
            #endregion

            #region MINIMALPHONELENGTHDIALOG
            /// <summary>
            /// An input-error pair whose Message receives the minimum length.
            /// </summary>
            public class MinimalPhoneLengthDialog
            {
                public static readonly LocalizedText Title = new LocalizedText(new string[] { "Chyba v zadání", "Input error", "Pogrešno napisano" });

                /// <summary>
                /// {0} is the minimum number of characters.
                /// </summary>
                public static readonly LocalizedText Message = new LocalizedText(new string[] { "Telefonní číslo musí být minimálně {0} znaků dlouhé.", "Phone number must be {0} characters long at least.", "Telefonski broj mora imati najmanje {0} brojek" });
            }
            #endregion
        }
        #endregion

        #region UCCALENDAR
        /// <summary>
        /// Texts for the calendar tab.
        /// </summary>
        public class UCCalendar
        {
            public static readonly LocalizedText Name = new LocalizedText(new string[] { "Kalendář", "Calendar", "Kalendar" });

            #region DAYS
            /// <summary>
            /// Day abbreviations starting from Monday: labDay0 is Monday and labDay6 is Sunday.
            /// This differs from DayOfWeek in .NET, where 0 is Sunday.
            /// </summary>
            public class Days
            {
                /// <summary>
                /// For example, DayOfWeek.Monday is 1 and goes to labDay0, and DayOfWeek.Sunday is
                /// 0 and goes to labDay6, so converting from DayOfWeek takes (value + 6) % 7.
                /// Saturday, 6, gives 12 % 7 = 5.
                /// </summary>
                public static readonly LocalizedText labDay0 = new LocalizedText(new string[] { "Po", "Mo", "Po" });
                public static readonly LocalizedText labDay1 = new LocalizedText(new string[] { "Út", "Tu", "Ut" });
                public static readonly LocalizedText labDay2 = new LocalizedText(new string[] { "St", "We", "Sr" });
                public static readonly LocalizedText labDay3 = new LocalizedText(new string[] { "Čt", "Th", "Če" });
                public static readonly LocalizedText labDay4 = new LocalizedText(new string[] { "Pá", "Fr", "Pe" });
                /// <summary>
                /// The Croatian Saturday 'Su' equals the English Sunday abbreviation in labDay6, so
                /// the string alone does not identify a day across languages.
                /// </summary>
                public static readonly LocalizedText labDay5 = new LocalizedText(new string[] { "So", "Sa", "Su" });
                public static readonly LocalizedText labDay6 = new LocalizedText(new string[] { "Ne", "Su", "Ne" });
            }
            #endregion

            #region TOOLTIPS
            public class ToolTips
            {
                public static readonly LocalizedText ttTC = new LocalizedText(new string[] { "Skupina uživatelů, pro kterou platí tento kalendář.", "The user group bound with the calendar above.", "Grupa korisnika za koje važi taj kalendar."});
                /// <summary>
                /// Shift extends a selection over several items.
                /// </summary>
                public static readonly LocalizedText ttTP = new LocalizedText(new string[] { "Tip: Pro výběr více položek použijte klávesu Shift.", "Tip: Use the Shift key to select more items.", "Tip: za odabiranje više podataka koristite tipku Shift."});
            }
            #endregion
        }
        #endregion

        #region UCDALLAS
        /// <summary>
        /// Texts for the Dallas chip tab.
        /// </summary>
        public class UCDallas
        {
            /// <summary>
            /// Tab title, matching MainMenu.miDeviceDallas.
            /// </summary>
            public static readonly LocalizedText Name = new LocalizedText(new string[] { "Dallas čipy", "Dallas chips", "Dallas čipovi" });

            #region DATAGRIDVIEW
            public class DGHeaders
            {
                /// <summary>
                /// Two captions because the tab shows two grids: ordinary chips and chips for
                /// pension mode. The trailing space separates each caption from the appended count.
                /// </summary>
                public static readonly LocalizedText dgCaptionChips = new LocalizedText(new string[] { "Běžné dallas čipy: ", "Ordinary dallas chips: ", "Osnovni dallas čipovi: " });
                /// <summary>
                /// Pension chips are the ones allowed to add phone numbers, as ttPenChips explains.
                /// </summary>
                public static readonly LocalizedText dgCaptionPenChips = new LocalizedText(new string[] { "Dallas čipy pro režim penzion: ", "Pension mode dallas chips: ", "Dallas čipovi za režim pansion: " });

                public static readonly LocalizedText dgvColIndex = new LocalizedText(new string[] { "Index", "Index", "Index" });
                public static readonly LocalizedText dgvColChipID = new LocalizedText(new string[] { "ID čipu", "Chip ID", "ID čipa" });
                public static readonly LocalizedText dgvColName = new LocalizedText(new string[] { "Jméno", "Name", "Ime"});
            }
            #endregion

            #region TOOLTIPS
            public class ToolTips
            {
                /// <summary>
                /// Describes the ordinary grid: chips allowed to activate outputs or deactivate the
                /// alarm, the actions worded by REx_ACTION_BY_DALLAS and ALx_DISARMED_CHIP.
                /// </summary>
                public static readonly LocalizedText ttChips = new LocalizedText(new string[] {"Dallas čipy oprávněné aktivovat\nvýstupy nebo deaktivovat alarm.",
                "Dallas chips with the rights of outputs\nactivation or the alarm deactivation.", "Dallas čipovi koji su ovlašćeni za aktiviranje\nizlaza ili deaktiviranje alarma."
                });
                /// <summary>
                /// The English slot names 'Device settings', the title UCDeviceSettings.Name, where
                /// pension mode is turned on through chbAl2Penzion.
                /// </summary>
                public static readonly LocalizedText ttPenChips = new LocalizedText(new string[] {
                    "Dallas čipy oprávněné přidávat telefonní čísla\nv režimu Penzion (viz Nastavení jednotky).",
                    "Dallas chips with the rights to add new phone number\nin the Pension mode (see Device settings).",
                    "Dallas čipovi koji su ovlašćeni za dodavanje telefonskih brojeva\nu režimu PANSION (vidi menu Nastavljanje jedinice)."
                });
            }
            #endregion

            #region FDALLASIDCHANGE
            /// <summary>
            /// Texts for the chip editing form.
            /// </summary>
            public class FDallasIDChange
            {
                /// <summary>
                /// Caption of the chip edit form.
                /// </summary>
                public static readonly LocalizedText FormName = new LocalizedText(new string[] { "Editace čipu", "Chip edit", "Editiranje čipa"});

                public static readonly LocalizedText LabName = new LocalizedText(new string[] {"Jméno:", "Name:", "Ime:"});

                /// <summary>
                /// No placeholder carries the expected length, so the message stays valid if that
                /// length changes.
                /// </summary>
                public static readonly LocalizedText errLen = new LocalizedText(new string[] { "Špatná délka čísla", "Wrong number length", "Pogrešna dužina telefonskog broja"});

                public static readonly LocalizedText msgErrTitle = new LocalizedText(new string[] { "Chyba", "Error", "Greška"});

                /// <summary>
                /// Despite its generic name, msgErrText words only the case where the chip memory
                /// is full.
                /// </summary>
                public static readonly LocalizedText msgErrText = new LocalizedText(new string[] { "Nedostatek paměti pro přidání čipu.", "Dallas chip memory is full.", "U memoriji nema mjesta za dodani Dallas čip."});

                #region DUPLICITYCHECKDIALOG
                public class DuplicityCheckDialog
                {
                    /// <summary>
                    /// The Czech and English slots match UCPhoneList.DuplicityCheckDialog.Title,
                    /// while the Croatian slot is worded differently.
                    /// </summary>
                    public static readonly LocalizedText Title = new LocalizedText(new string[] { "Chyba v zadání", "Input error", "Greška u unosu" });

                    public static readonly LocalizedText Message = new LocalizedText(new string[] { "Tento čip je již v jednotce zapsán, zkontrolujte prosím zadání.", "This dallas chip is already saved in the device, please check the entered number.", "Taj čip je već upisan u jedinici, provjerite unos" });
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region UCEVENTS
        /// <summary>
        /// Texts for the events tab.
        /// </summary>
        public class UCEvents
        {
            public static readonly LocalizedText Name = new LocalizedText(new string[] { "Události", "Events", "Dogadjaj" });

            #region DATAGRIDVIEW
            public class DGHeaders
            {
                /// <summary>
                /// A trailing space before the appended count, as in UCPhoneList's grid caption.
                /// </summary>
                public static readonly LocalizedText dgCaption = new LocalizedText(new string[] { "Počet zobrazených událostí: ", "Shown events count: ", "Broj prikazanih dogadjaja: " });

                public static readonly LocalizedText dgvColIndex = new LocalizedText(new string[] { "Index", "Index", "Index" });
                /// <summary>
                /// The event time as reported by the unit's clock, the same RTC keyword the
                /// filter's condition string uses.
                /// </summary>
                public static readonly LocalizedText dgvColRTC = new LocalizedText(new string[] { "Čas události", "Event time", "Vrijeme dogadjaja" });
                /// <summary>
                /// Holds a phone or Dallas chip number, as the Number keyword in ttCondition
                /// describes. The filter's phone box matches its last 9 digits.
                /// </summary>
                public static readonly LocalizedText dgvColNumber = new LocalizedText(new string[] { "Číslo", "Number", "Broj" });
                /// <summary>
                /// A name looked up in the database for the number, as the caption says.
                /// </summary>
                public static readonly LocalizedText dgvColName = new LocalizedText(new string[] { "Jméno z DB", "Name from DB", "Ime iz databaze" });
                /// <summary>
                /// The event ID, which the EventID keyword and ttEvID refer to.
                /// </summary>
                public static readonly LocalizedText dgvColEventID = new LocalizedText(new string[] { "ID", "ID", "ID" });
                public static readonly LocalizedText dgvColEventCaption = new LocalizedText(new string[] { "Popis události", "Event caption", "Opis dogadjaja" });
            }
            #endregion
            #region TOOLTIPS
            public class ToolTips
            {
                /// <summary>
                /// Tooltip for Buttons.butLoadNew.
                /// </summary>
                public static readonly LocalizedText ttLoadNew = new LocalizedText(new string[] { "Načte a zobrazí nové události z jednotky.", "Loads and shows all new events from the device.", "Pročita nove dogadjaje iz jedinice i pokaže ih." });
                /// <summary>
                /// Tooltip for Buttons.butViewAll.
                /// </summary>
                public static readonly LocalizedText ttViewAll = new LocalizedText(new string[] { "Zobrazí všechny události v databázi.", "Shows all events in the database.", "Pokaže sve dogadjaje iz jedinice." });
                /// <summary>
                /// Tooltip for Buttons.butFilter, whose '...' leads to the FFilter texts.
                /// </summary>
                public static readonly LocalizedText ttFilter = new LocalizedText(new string[] { "Zobrazí události dle zvolených kritérií.", "Shows events according to selected criteria.", "Pokaže dogadjaje prema izabranom filtru." });
            }
            #endregion

            #region EVENTCAPTIONS
            /// <summary>
            /// Descriptions of events read from the unit. Entries with {0} take an alarm or output
            /// number, and ALx_IxACT_* also take the input number as {1}. The field names mirror
            /// event kinds, so renaming one breaks the code that maps events to captions.
            /// </summary>
            public class EventCaptions
            {
                /// <summary>
                /// Ring activations have the output number written into the text, one triple per
                /// relay: OK, no credit and blocked. SMS activations use SET_REx_* with {0}
                /// instead.
                /// </summary>
                public static readonly LocalizedText RING_RE1_OK = new LocalizedText(new string[] {"výstup 1 aktivován prozvoněním", "output 1 activated via ring", "izlaz 1 aktiviran zvonjenjem"});
                /// <summary>
                /// The credit was too low for the activation price. ttUseCredit explains how the
                /// price is subtracted.
                /// </summary>
                public static readonly LocalizedText RING_RE1_NO_CREDIT = new LocalizedText(new string[] { "výstup 1 prozvoněním neaktivován - není kredit", "output 1 not activated via ring - no credit", "izlaz 1 neaktiviran zvonjenjem - nedovoljan kredit"});
                public static readonly LocalizedText RING_RE1_NO_BLOCKED = new LocalizedText(new string[] { "výstup 1 prozvoněním neaktivován - výstup blokován", "output 1 not activated via ring - output blocked", "izlaz 1 nije bio aktiviran zvonjenjem - izlaz je blokiran"});

                public static readonly LocalizedText RING_RE2_OK = new LocalizedText(new string[] { "výstup 2 aktivován prozvoněním", "output 2 activated via ring", "izlaz 2 aktiviran zvonjenjem" });
                public static readonly LocalizedText RING_RE2_NO_CREDIT = new LocalizedText(new string[] { "výstup 2 prozvoněním neaktivován - není kredit", "output 2 not activated via ring - no credit", "izlaz 2 neaktiviran zvonjenjem - nedovoljan kredit" });
                public static readonly LocalizedText RING_RE2_NO_BLOCKED = new LocalizedText(new string[] { "výstup 2 prozvoněním neaktivován - výstup blokován", "output 2 not activated via ring - output blocked", "izlaz 2 neaktiviran zvonjenjem - izlaz je blokiran" });

                /// <summary>
                /// Ring refusals share the lead-in 'ring denied -', and only the reason after the
                /// dash differs.
                /// </summary>
                public static readonly LocalizedText RING_NO_CALENDAR = new LocalizedText(new string[] { "prozvánění odmítnuto - mimo časovou zónu", "ring denied - out of time zone", "aktiviranje zvonjenjem nedopzvoljeno - van vrijemenske zone" });
                public static readonly LocalizedText RING_NO_RIGHTS = new LocalizedText(new string[] { "prozvánění odmítnuto - není oprávnění", "ring denied - no permission", "aktiviranje zvonjenjem nedopzvoljeno - neovlašćen" });
                /// <summary>
                /// Relates to chbSafeRe2Only, under which relay 2 needs an exact ring count.
                /// </summary>
                public static readonly LocalizedText RING_NO_SAFE_OPEN = new LocalizedText(new string[] { "prozvánění odmítnuto - není bezpečné otevření", "ring denied - no safe open", "aktiviranje zvonjenjem nedopzvoljeno - no safe open" });

                public static readonly LocalizedText UNKNOWN_NUMBER = new LocalizedText(new string[] { "prozvánění odmítnuto - neznámé číslo", "ring denied - unknown number", "neaktivirano - nepozanti broj"});
                public static readonly LocalizedText HIDDEN_NUMBER = new LocalizedText(new string[] { "prozvánění odmítnuto - skryté číslo", "ring denied - hidden number", "neaktivirano - sakriveni broj" });
                /// <summary>
                /// Written in brackets so it cannot be mistaken for a number's digits when it
                /// appears among numbers.
                /// </summary>
                public static readonly LocalizedText HIDDEN_NUMBER_NR = new LocalizedText(new string[] { "[skryté číslo]", "[hidden number]", "[sakriveni broj]" });

                /// <summary>
                /// An SMS received with no action taken: one text for unknown senders and one for
                /// known senders.
                /// </summary>
                public static readonly LocalizedText ORDINARY_SMS_UNKNOWN = new LocalizedText(new string[] {"byla přijata SMS z neznámého čísla, nebyla provedena žádná akce", "An SMS received from unknown number, no action performed", "SMS poruka od nepoznatog broja - nikakva operacija nije bila provedena" });
                public static readonly LocalizedText ORDINARY_SMS_KNOWN = new LocalizedText(new string[] { "byla přijata SMS ze známého čísla, nebyla provedene žádná akce", "An SMS received from known number, no action performed", "SMS poruka od poznatog broja - nikakva operacija nije bila provedena" });

                /// <summary>
                /// USING_PASSWORD ends with ", " and PARAMETER begins with a space. They are joined
                /// to other captions, so this spacing is part of the composed sentence.
                /// </summary>
                public static readonly LocalizedText USING_PASSWORD = new LocalizedText(new string[] { "použito MASTER HESLO, ", "using MASTER PASSWORD, ", "bila korištena MASTER lozinka, " });
                /// <summary>
                /// {0} receives the number the command referred to.
                /// </summary>
                public static readonly LocalizedText PARAMETER = new LocalizedText(new string[] { " (číslo {0})", " (number {0})", " (broj {0})" });

                /// <summary>
                /// Answered query events. GETIN and GETOUT are the input and output queries allowed
                /// by chbStatus5.
                /// </summary>
                public static readonly LocalizedText GETIN_ANSWERED = new LocalizedText(new string[] { "odeslána informace o stavu vstupů", "inputs state information sent", "Poslana informacija o stanju ulaza" });
                public static readonly LocalizedText GETOUT_ANSWERED = new LocalizedText(new string[] { "odeslána informace o stavu výstupů", "outputs state information sent", "Poslana informacija o stanju izlaza" });
                public static readonly LocalizedText GETALSTAT_ANSWERED = new LocalizedText(new string[] { "odeslána informace o stavu alarmů", "alarms state information sent", "Poslana informacija o stanju alarma" });
                /// <summary>
                /// RTC is the unit's clock, the term also used for the event time column.
                /// </summary>
                public static readonly LocalizedText GETRTC_ANSWERED = new LocalizedText(new string[] { "odeslána informace o RTC jednotky", "device RTC information sent", "Poslana informacija o RTC jedinice" });
                /// <summary>
                /// An RTC update requested by SMS. TIME_SYNCHRONIZED words a synchronisation done
                /// from the PC.
                /// </summary>
                public static readonly LocalizedText SETRTC_PERFORMED = new LocalizedText(new string[] { "vyžádána aktualizace RTC", "RTC actualization requested", "tražena aktualizacija RTC" });

                /// <summary>
                /// Results of the NUM erase command: done, number not found, or wrong number.
                /// NUM_WRONG covers a malformed command as a whole.
                /// </summary>
                public static readonly LocalizedText NUM_DEL_OK = new LocalizedText(new string[] { "provedeno smazání čísla z paměti", "phone number erase performed", "izbrisan telefonski broj iz memorije" });
                public static readonly LocalizedText NUM_DEL_NOT_FOUND = new LocalizedText(new string[] { "smazání čísla z paměti neprovedeno - zadané číslo nebylo nalezeno", "phone number erase not performed - entered number not found", "telefonski broj iz memorije nije bio izbrisan - broj nepostoji" });
                public static readonly LocalizedText NUM_DEL_WRONG_NUM = new LocalizedText(new string[] { "smazání čísla z paměti neprovedeno - špatně zadané číslo", "phone number erase not performed - wrong format of number", "telefonski broj iz memorije nije bio izbrisan - pogrešno upisan broj" });

                /// <summary>
                /// Add results in the order done, already present, wrong permission, wrong number
                /// and no memory.
                /// </summary>
                public static readonly LocalizedText NUM_ADD_OK = new LocalizedText(new string[] { "provedeno přidání čísla do paměti", "addition of new phone number performed", "telefonski broj dodan do memorije" });
                public static readonly LocalizedText NUM_ADD_ALREADY_IN = new LocalizedText(new string[] { "přidání čísla do paměti neprovedeno - zadané číslo je již v paměti", "addition of new phone number not performed - entered number is already in", "telefonski broj nije dodan do memorije - broj već postoji" });
                public static readonly LocalizedText NUM_ADD_WRONG_RIGHTS = new LocalizedText(new string[] { "přidání čísla do paměti neprovedeno - špatně zadané oprávnění", "addition of new phone number not performed - wrong format of permission", "telefonski broj nije dodan do memorije - pogrešno ovlašćenje" });
                public static readonly LocalizedText NUM_ADD_WRONG_NUM = new LocalizedText(new string[] { "přidání čísla do paměti neprovedeno - špatně zadané číslo", "addition of new phone number not performed - wrong format of number", "telefonski broj nije dodan do memorije - pogrešno napisan broj" });
                public static readonly LocalizedText NUM_ADD_NO_MEMORY = new LocalizedText(new string[] { "přidání čísla do paměti neprovedeno - nedostatek paměti", "addition of new phone number not performed - no free memory", "telefonski broj nije dodan do memorije - memorija je puna" });

                /// <summary>
                /// The sender lacked the right to add or erase numbers. ttMaster describes the
                /// permission that allows it.
                /// </summary>
                public static readonly LocalizedText NUM_NO_RIGHTS = new LocalizedText(new string[] { "přidání nebo smazání čísla neprovedeno - nemá k tomu oprávnění", "addition or erase of new phone number not performed - no permission to do so", "dodavanje ili brisanje broja nije uradjeno - pogrešno ovlašćenje" });

                public static readonly LocalizedText NUM_WRONG = new LocalizedText(new string[] { "špatné zadání příkazu NUM", "wrong format of NUM command", "pogrešno napisana komanda NUM" });

                /// <summary>
                /// {0} is the output number. For example, with 2 the English reads 'output 2
                /// activated via SMS'.
                /// </summary>
                public static readonly LocalizedText SET_REx_OK = new LocalizedText(new string[] { "výstup {0} aktivován pomocí SMS", "output {0} activated via SMS", "izlaz {0} aktiviran pomoću SMS" });
                public static readonly LocalizedText SET_REx_TIME_OK = new LocalizedText(new string[] { "výstup {0} aktivován pomocí SMS na zvolenou dobu", "output {0} activated via SMS for entered time", "izlaz {0} aktiviran pomoću SMS na izabrano vrijeme" });
                public static readonly LocalizedText SET_REx_OFF_OK = new LocalizedText(new string[] { "výstup {0} nastaven pomocí SMS na OFF", "output {0} set to OFF via SMS", "izlaz {0} nastavljen pomoću SMS na OFF" });
                public static readonly LocalizedText SET_REx_ON_OK = new LocalizedText(new string[] { "výstup {0} nastaven pomocí SMS na ON", "output {0} set to ON via SMS", "izlaz {0} nastavljen pomoću SMS na ON" });
                public static readonly LocalizedText SET_REx_WRONG_TIME = new LocalizedText(new string[] { "výstup {0} pomocí SMS neaktivován - špatně zadaný čas", "output {0} not activated via SMS - entered time was wrong", "izlaz {0} neaktiviran pomoću SMS - pogrešno zadano vrijeme" });
                /// <summary>
                /// The same credit rule as RING_RE1_NO_CREDIT, with the output number as {0}.
                /// </summary>
                public static readonly LocalizedText SET_REx_NO_CREDIT = new LocalizedText(new string[] { "výstup {0} pomocí SMS neaktivován - není kredit", "output {0} not activated via SMS - no credit", "izlaz {0} neaktiviran pomoću SMS - nedovoljan kredit" });
                /// <summary>
                /// Refused outside the group's time zone from the calendar, like RING_NO_CALENDAR
                /// for rings.
                /// </summary>
                public static readonly LocalizedText SET_REx_NO_CALENDAR = new LocalizedText(new string[] { "výstup {0} pomocí SMS neaktivován - mimo časovou zónu", "output {0} not activated via SMS - out of time zone", "izlaz {0} neaktiviran pomoću SMS - van vrijemenske zone" });
                /// <summary>
                /// {0} completes the command name, for example SETOUT1.
                /// </summary>
                public static readonly LocalizedText SET_REx_WRONG = new LocalizedText(new string[] { "špatné zadání příkazu SETOUT{0}", "wrong format of SETOUT{0} command", "pogrešno napisana komanda SETOUT{0}" });

                /// <summary>
                /// Wait-time results per alarm via SMS. 'Out of interval' means the value sent was
                /// outside the allowed range.
                /// </summary>
                public static readonly LocalizedText AL1_WAITTIME_OK = new LocalizedText(new string[] { "nastaven čas prodlevy alarmu 1 pomocí SMS", "alarm 1 wait time was set via SMS", "pomoću SMS nastavljeno vrijeme čekanja alarma 1" });
                public static readonly LocalizedText AL1_WAITTIME_NOK = new LocalizedText(new string[] { "čas prodlevy alarmu 1 pomocí SMS nenastaven - mimo meze", "alarm 1 wait time setting via SMS failed - out of interval", "vrijeme čekanja alarma 1 pomoću SMS nenastavljeno - izvan granica" });
                public static readonly LocalizedText AL2_WAITTIME_OK = new LocalizedText(new string[] { "nastaven čas prodlevy alarmu 2 pomocí SMS", "alarm 2 wait time was set via SMS", "pomoću SMS nastavljeno vrijeme čekanja alarma 2" });
                public static readonly LocalizedText AL2_WAITTIME_NOK = new LocalizedText(new string[] { "čas prodlevy alarmu 2 pomocí SMS nenastaven - mimo meze", "alarm 2 wait time setting via SMS failed - out of interval", "vrijeme čekanja alarma 2 pomoću SMS nenastavljeno - izvan granica" });
                /// <summary>
                /// The 'x' in SETWAITx is literal text, not a placeholder, so nothing is filled in
                /// here, unlike SET_REx_WRONG with its {0}.
                /// </summary>
                public static readonly LocalizedText ALx_WAITTIME_WRONG = new LocalizedText(new string[] { "špatné zadání příkazu SETWAITx", "wrong format of SETWAITx command", "pogrešno napisana komanda SETWAITx" });

                /// <summary>
                /// Run-time results per alarm, matching labGoTime. SETRUNTIMEx in ALx_GOTIME_WRONG
                /// is likewise literal.
                /// </summary>
                public static readonly LocalizedText AL1_GOTIME_OK = new LocalizedText(new string[] { "nastaven čas aktivace alarmu 1 pomocí SMS", "alarm 1 activation time was set via SMS", "vrijeme aktiviranja alarma 1 nastavljeno pomoću SMS" });
                public static readonly LocalizedText AL1_GOTIME_NOK = new LocalizedText(new string[] { "čas aktivace alarmu 1 pomocí SMS nenastaven - mimo meze", "alarm 1 activation time setting via SMS failed - out of interval", "vrijeme aktiviranja alarma 1 pomoću SMS nenastavljeno - izvan granica" });
                public static readonly LocalizedText AL2_GOTIME_OK = new LocalizedText(new string[] { "nastaven čas aktivace alarmu 2 pomocí SMS", "alarm 2 activation time was set via SMS", "vrijeme aktiviranja alarma 2 nastavljeno pomoću SMS" });
                public static readonly LocalizedText AL2_GOTIME_NOK = new LocalizedText(new string[] { "čas aktivace alarmu 2 pomocí SMS nenastaven - mimo meze", "alarm 2 activation time setting via SMS failed - out of interval", "vrijeme aktiviranja alarma 2 pomoću SMS nenastavljeno - izvan granica" });
                public static readonly LocalizedText ALx_GOTIME_WRONG = new LocalizedText(new string[] { "špatné zadání příkazu SETRUNTIMEx", "wrong format of SETRUNTIMEx command", "pogrešno napisana komanda SETRUNTIMEx" });

                /// <summary>
                /// {0} is the alarm and {1} the input. For example, alarm 1 from input 4 reads
                /// 'alarm 1 was triggered by input 4, alarm SMS was sent', matching the IN4 label
                /// of gbAlarm1Settings.
                /// </summary>
                public static readonly LocalizedText ALx_IxACT_SMS = new LocalizedText(new string[] { "alarm {0} spuštěn vstupem {1}, odeslána alarmová SMS", "alarm {0} was triggered by input {1}, alarm SMS was sent", "alarm {0} aktiviran ulazem {1}, poslana SMS poruka o alarmu" });
                /// <summary>
                /// The same two placeholders as ALx_IxACT_SMS. This one words the alarm call
                /// instead of the SMS.
                /// </summary>
                public static readonly LocalizedText ALx_IxACT_RING = new LocalizedText(new string[] { "alarm {0} spuštěn vstupem {1}, provedeno alarmové volání", "alarm {0} was triggered by input {1}, alarm call was performed", "alarm {0} aktiviran ulazem {1}, bilo aktivirano alarmovo zvonjenje" });
                /// <summary>
                /// The arm and disarm texts take only the alarm number, as {0}.
                /// </summary>
                public static readonly LocalizedText ALx_ARMED_SMS = new LocalizedText(new string[] { "byl zapnut alarm {0} pomocí SMS", "alarm {0} was armed via SMS", "bio aktiviran alarm {0} pomoću SMS poruke" });
                public static readonly LocalizedText ALx_ARMED_SWITCH = new LocalizedText(new string[] { "byl zapnut alarm {0} pomocí spínače", "alarm {0} was armed via switch", "bio aktiviran alarm {0} pomoću prekidača" });
                public static readonly LocalizedText ALx_DISARMED_SMS = new LocalizedText(new string[] { "byl vypnut alarm {0} pomocí SMS", "alarm {0} was disarmed via SMS", "bio isključen alarm {0} pomoću SMS poruke" });
                /// <summary>
                /// Matches ttAlEnabled, which says the input arms and disarms the alarm via Dallas
                /// chip.
                /// </summary>
                public static readonly LocalizedText ALx_DISARMED_CHIP = new LocalizedText(new string[] { "byl vypnut alarm {0} pomocí dallas čipu", "alarm {0} was disarmed via dallas chip", "bio isključen alarm {0} pomoću Dallas čipa" });
                public static readonly LocalizedText ALx_SET_ALREADY_DONE = new LocalizedText(new string[] { "pokus o nastavení alarmu {0} do již nastaveného stavu", "attempt to set alarm {0} to already set state", "pokušaj o podešavanje alarma {0} do već podešenog stanja" });

                /// <summary>
                /// {0} is the output opened by a chip from the ordinary chip grid.
                /// </summary>
                public static readonly LocalizedText REx_ACTION_BY_DALLAS = new LocalizedText(new string[] { "výstup {0} aktivován dallas čipem", "output {0} activated via dallas chip", "izlaz {0} aktiviran pomoću Dallas čipa" });

                /// <summary>
                /// A number added in pension mode. Such numbers later expire and appear as
                /// NUM_VALIDITY_ERASE.
                /// </summary>
                public static readonly LocalizedText PEN_ADD_OK = new LocalizedText(new string[] { "provedeno přidání čísla do paměti pomocí Dallas čipu", "addition of new phone number via Dallas chip performed", "telefonski broj dodan do memorije pomoću Dallas čipa" });

                public static readonly LocalizedText TIME_SYNCHRONIZED = new LocalizedText(new string[] { "byl synchronizován čas jednotky pomocí PC", "device time was synchronized via PC", "bilo sinkronizirano tačno vrijeme jedinice pomoću PC" });

                /// <summary>
                /// The INFO_* entries word notifications from the unit and line up with the options
                /// chbSMSOnTurnOn, chbSMSOnPowerDown, chbSMSOnTurnOff and chbSMSOnPowerRecovery.
                /// </summary>
                public static readonly LocalizedText INFO_TURN_ON = new LocalizedText(new string[] { "oznámení o zapnutí jednoty", "device start up notification", "poruka o uključivanju jedinice"});
                public static readonly LocalizedText INFO_POWER_DOWN = new LocalizedText(new string[] { "oznámení o výpadku napájení ze sítě", "mains power down notification", "poruka o nestanku mrežnog napajanje jedinice"});
                public static readonly LocalizedText INFO_TURN_OFF = new LocalizedText(new string[] {"oznámení o vypnutí jednotky","device turn off notification","poruka o izključivanju jedinice"});
                /// <summary>
                /// The rapid variant of INFO_TURN_OFF.
                /// </summary>
                public static readonly LocalizedText INFO_TURN_OFF_NOW = new LocalizedText(new string[] {"oznámení o rychlém vypnutí jednotky","rapid device turn off notification","poruka o brzom izključivanju jedinice"});
                public static readonly LocalizedText INFO_POWER_RECOVERY = new LocalizedText(new string[] {"oznámení o obnovení napájení ze sítě","mains power recovery notification","poruka o ponovnom uključenju mrežnog napajanja"});

                /// <summary>
                /// TURN_ON and TURN_OFF word the plain power events, as opposed to the INFO_*
                /// notifications above.
                /// </summary>
                public static readonly LocalizedText TURN_ON = new LocalizedText(new string[] {"zapnutí jednotky","device turn on","uključivanje jedinice"});
                public static readonly LocalizedText TURN_OFF = new LocalizedText(new string[] {"vypnutí jednotky","device turn off","izključivanje jedinice"});

                /// <summary>
                /// Erasure on expiry, after the day count described in ttValidity.
                /// </summary>
                public static readonly LocalizedText NUM_VALIDITY_ERASE = new LocalizedText(new string[] { "provedeno smazání čísla z paměti (vypršela platnost)", "phone number erase performed (validity expired)", "izbrisan telefonski broj iz memorije - kraj valjanosti" });

                public static readonly LocalizedText NO_SIGNAL = new LocalizedText(new string[] { "ztráta signálu GSM", "GSM signal lost", "bez GSM signala" });

                /// <summary>
                /// A time stamp entry with no placeholder.
                /// </summary>
                public static readonly LocalizedText TIME_STAMP = new LocalizedText(new string[] { "časová značka", "time stamp", "vremenska oznaka" });
                /// <summary>
                /// Fallback caption for an event kind that has no entry above. The angle brackets
                /// mark it as not coming from the unit.
                /// </summary>
                public static readonly LocalizedText unknown_event = new LocalizedText(new string[] { "<neznámý typ události>", "<unknown event type>", "<nepoznati dogadjaj>" });
            }
            #endregion

            #region APPEVENTCAPTIONS
            /// <summary>
            /// Captions for events the application records itself when storing application events
            /// is enabled.
            /// </summary>
            public class AppEventCaptions
            {
                /// <summary>
                /// Suffixes appended to another caption, which is why they start with a space.
                /// </summary>
                public static readonly LocalizedText APP_IS_ONLINE = new LocalizedText(new string[] { " (v režimu ONLINE)", " (in ONLINE mode)", " (u režimu ONLINE)"});
                /// <summary>
                /// Like APP_IS_ONLINE, it starts with a space and names the mode in capitals.
                /// </summary>
                public static readonly LocalizedText APP_IS_OFFLINE = new LocalizedText(new string[] { " (v režimu OFFLINE)", " (in OFFLINE mode)", " (u režimu OFFLINE)" });

                /// <summary>
                /// Entries logged about changes made from the PC end with 'through PC' or 'pomocí
                /// PC', so they can be told apart from events that happened on the unit.
                /// </summary>
                public static readonly LocalizedText APP_DEVSETTINGS_CHANGED = new LocalizedText(new string[] { "byla provedena změna nastavení jednotky pomocí PC", "change of the device settings performed through PC", "bilo promjenjeno nastavljenje jedinice pomoću PC" });
                public static readonly LocalizedText APP_PASS_CHANGED = new LocalizedText(new string[] { "bylo změněno master heslo jednotky pomocí PC", "master password of the device was changed through PC", "bila promjenjena MASTER lozinka pomoću PC" });

                /// <summary>
                /// The phone add, change and erase triple. The chip triple below follows the same
                /// pattern.
                /// </summary>
                public static readonly LocalizedText APP_PHONE_ADDED = new LocalizedText(new string[] { "bylo přidáno telefonní číslo pomocí PC", "phone number added through PC", "bio dodan broj pomoću PC" });
                public static readonly LocalizedText APP_PHONE_CHANGED = new LocalizedText(new string[] { "bylo změněno telefonní číslo (nebo oprávnění) pomocí PC", "phone number (or permission) was changed through PC", "bio promjenjen telefonski broj (ili ovlašćenje) pomoću PC" });
                public static readonly LocalizedText APP_PHONE_ERASED = new LocalizedText(new string[] { "bylo smazáno telefonní číslo pomocí PC", "phone number was erased through PC", "bio izbrisan telefonski broj pomoću PC" });

                public static readonly LocalizedText APP_CALENDAR_CHANGED = new LocalizedText(new string[] { "byl změněn kalendář pomocí PC", "calendar was changed through PC", "bio promjenjen kalendar pomoću PC" });

                public static readonly LocalizedText APP_CHIP_ADDED = new LocalizedText(new string[] { "byl přidán dallas čip pomocí PC", "dallas chip added through PC", "bio dodan Dallas čip pomoću PC" });
                public static readonly LocalizedText APP_CHIP_CHANGED = new LocalizedText(new string[] { "byl změněn dallas čip pomocí PC", "dallas chip was changed through PC", "bio promjenjen Dallas čip pomoću PC" });
                public static readonly LocalizedText APP_CHIP_ERASED = new LocalizedText(new string[] { "byl smazán dallas čip pomocí PC", "dallas chip was erased through PC", "bio izbrisan Dallas čip pomoću PC" });

                /// <summary>
                /// The connection entries name both a device and a database, so they fit online and
                /// offline work alike.
                /// </summary>
                public static readonly LocalizedText APP_CONNECTED = new LocalizedText(new string[] { "bylo připojeno zařízení / databáze", "connected to device / database", "bila priključena jedinica / databaza" });
                public static readonly LocalizedText APP_DISCONNECTED = new LocalizedText(new string[] { "bylo odpojeno zařízení / databáze", "disconnected from device / database", "bila isključena jedinica / databaza" });

                /// <summary>
                /// Words the switching-off of application event storage set by
                /// FSettings.chbStoreAppEv. No text here words switching it on.
                /// </summary>
                public static readonly LocalizedText APP_APPSTORE_CHANGE = new LocalizedText(new string[] { "bylo vypnuto ukládání aplikačních událostí", "application events storing was disabled", "bilo isključeno snimanje programskih dogadjaja" });
            }
            #endregion
        }
        #endregion
    }
}
