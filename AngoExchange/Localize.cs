/*
 * Serves a fixed set of 46 user-interface texts in the system's language, each through a read-only
 * static property. On first access the TextArray property calls CreateTextArray, which reads the
 * two-letter language and country names, picks one of the per-language builder methods and caches
 * the array it returns in mTextArray for the rest of the process. Every builder fills the same 46
 * slots, and each public property reads one fixed slot, so the slot number is the only link
 * between a text and its property. A language with no builder falls back to English, while a
 * missing language and country give numbered placeholder texts.
 */
using System;

namespace melveLia.MedullaEnigmaServiceClr {

	/// <summary>
	/// Static and internal, so it is never instantiated and is reachable only from its own
	/// assembly; all of its state is the one cached array below.
	/// </summary>
	internal static class Localize {

		/// <summary>
		/// Cache of the chosen language's texts. It is null until the TextArray getter first runs
		/// and is never replaced after that, so the language is fixed for the process even if the
		/// system setting changes later.
		/// </summary>
		static string[] mTextArray;

		/// <summary>
		/// Chooses the builder by testing the most specific match first: a language-plus-country
		/// pair, then the language alone, then the empty case, and finally English. The first test
		/// that matches returns, so the order of the tests decides the result whenever more than
		/// one could match. Every comparison ignores case, so 'ZH'+'tw' and 'zh'+'TW' behave the
		/// same.
		/// </summary>
		static string[] CreateTextArray() {
			// Both names come from a helper outside this class; the tests below compare them with
			// two-letter codes such as 'pt' and 'BR'.
			string Lang2 = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
			string Sub2  = melveLia.pSystemClr.Localize.TwoLetterCountryName;
			        // The two names are joined without a separator, so 'pt' and 'BR' give 'ptBR'.
			        // C# treats a null operand of + as an empty string, so ColIndex itself is
			        // never null, and it is empty only when both names are null or empty.
			        string ColIndex = Lang2 + Sub2;

			        // The pair tests must stay ahead of the language-only tests. 'zh' alone maps
			        // to the simplified Chinese texts further down, so if that test came first,
			        // 'zh'+'TW' would never reach the traditional texts, and likewise 'pt'+'BR'
			        // would get the European Portuguese texts.
			        if (string.Equals(ColIndex,"zhcn",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_zhcn();
			        }

			        // Example: language 'zh' with country 'TW' gives 'zhTW', which matches here.
			        // 'zh' with 'HK' gives 'zhHK', matches no pair, and is caught later by the
			        // language-only 'zh' test.
			        if (string.Equals(ColIndex,"zhtw",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_zhtw();
			        }

			        // Korean with country 'KR' returns the same builder as the language-only 'ko'
			        // test, so every Korean setting ends in the same texts.
			        if (string.Equals(ColIndex,"kokr",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_kokr();
			        }

			        // Brazilian Portuguese has its own builder. Portuguese with any other country
			        // falls through to the 'pt' test and gets CreateTextArray_pt.
			        if (string.Equals(ColIndex,"ptbr",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_ptbr();
			        }

			        // From here on only the language is compared, so the country is ignored:
			        // 'en'+'GB' and 'en'+'US' both end here. A null Lang2 matches none of these
			        // tests, because string.Equals returns false when only one side is null.
			        if (string.Equals(Lang2,"en",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_en();
			        }

			        // German for any country, for example 'de'+'AT' or 'de'+'CH'.
			        if (string.Equals(Lang2,"de",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_de();
			        }

			        // Spanish for any country, since the pair is not checked.
			        if (string.Equals(Lang2,"es",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_es();
			        }

			        // Dutch for any country, 'nl'+'BE' included.
			        if (string.Equals(Lang2,"nl",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_nl();
			        }

			        // Polish, regardless of country.
			        if (string.Equals(Lang2,"pl",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_pl();
			        }

			        // French for any country, 'fr'+'CA' included.
			        if (string.Equals(Lang2,"fr",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_fr();
			        }

			        // Italian, regardless of country.
			        if (string.Equals(Lang2,"it",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_it();
			        }

			        // Portuguese not caught by the 'ptbr' pair test above, for example 'pt'+'PT'.
			        if (string.Equals(Lang2,"pt",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_pt();
			        }

			        // Japanese, regardless of country.
			        if (string.Equals(Lang2,"ja",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_ja();
			        }

			        // Chinese with a country other than 'CN' or 'TW', or with no country at all,
			        // gets the simplified texts.
			        if (string.Equals(Lang2,"zh",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_zhcn();
			        }

			        // Korean with a country other than 'KR', or with none; the result is the same
			        // as the pair test above.
			        if (string.Equals(Lang2,"ko",StringComparison.InvariantCultureIgnoreCase)) {
				        return CreateTextArray_kokr();
			        }

			        // Reached only when no language matched. An empty ColIndex means neither a
			        // language nor a country was available, and then every slot shows its own
			        // number instead of English. If only the country is set, ColIndex is not empty
			        // and English is used.
			        if (string.IsNullOrEmpty(ColIndex)) {
				        return CreateTextArray_NULL();
			        }

			        // Any other language, such as 'sv', gets English.
			        return CreateTextArray_en();
		}


		/// <summary>
		/// English builder, which is also the fallback. Its slot numbers define what each text
		/// means: every other builder must put its version of the same text in the same slot, and
		/// the property for that slot reads it. Adding a text means enlarging every builder's array
		/// and the placeholder loop together, and adding one property for the next slot.
		/// </summary>
		static string[] CreateTextArray_en() {
			// Every builder uses size 46. A slot left unassigned would stay null and its property
			// would return null; a property reading past the end would throw
			// IndexOutOfRangeException.
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Load";
			TextArray[ 2]	= "Start";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Cancel";
			TextArray[ 5]	= "Size";
			TextArray[ 6]	= "OK";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Select all";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "File";
			TextArray[15]	= "Paste";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Delete";
			TextArray[21]	= "Unlock";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Files";
			TextArray[26]	= "Show (unencrypted) file";
			// Holds one {0} placeholder, and every language keeps exactly one. If this text is
			// passed to string.Format with one argument, each language fills the same spot; a {1}
			// added in a translation would make such a call throw FormatException. \r\n starts a
			// new line in the shown text.
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			// The doubled \r\n leaves a blank line between the rule and its examples.
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cut";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Close";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copy";
			TextArray[36]	= "Show";
			TextArray[37]	= "Save";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "Serial number unlocks demo version to full version.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Remove";
			TextArray[44]	= "Load files for encryption or decryption";
			// Slot 45 is the last slot and the highest index any property reads.
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// German builder. Every slot is translated. Slots 30 and 45 break their lines at different
		/// places than English, which only changes how the text is laid out.
		/// </summary>
		static string[] CreateTextArray_de() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Adressbuch";
			TextArray[ 1]	= "Laden";
			TextArray[ 2]	= "Start";
			TextArray[ 3]	= "Kontakt";
			TextArray[ 4]	= "Abbrechen";
			TextArray[ 5]	= "Größe";
			TextArray[ 6]	= "Ok";
			TextArray[ 7]	= "Wiederherstellen aus einer Sicherung";
			TextArray[ 8]	= "Kontaktdaten von einem Freund importieren";
			TextArray[ 9]	= "Dateien einfügen zur Verschlüsselung oder Entschlüsselung";
			TextArray[10]	= "Zwischenablage";
			TextArray[11]	= "Alles auswählen";
			TextArray[12]	= "Adressbuch öffnen";
			TextArray[13]	= "Ändern";
			TextArray[14]	= "Datei";
			TextArray[15]	= "Einfügen";
			TextArray[16]	= "Das bin ich";
			TextArray[17]	= "Meine Kontaktdaten exportieren, um sie mit einem Freund zu teilen";
			TextArray[18]	= "Anhang verschlüsselt mit melveLia Ango";
			TextArray[19]	= "Mein Kontakt - Hier klicken, um zu bearbeiten";
			TextArray[20]	= "Löschen";
			TextArray[21]	= "Freischalten";
			TextArray[22]	= "Freunde importieren";
			TextArray[23]	= "Verschlüsselte bzw. entschlüsselte Dateien speichern";
			TextArray[24]	= "Verschlüsselte bzw. entschlüsselte Dateien in die Zwischenablage kopieren";
			TextArray[25]	= "Dateien";
			TextArray[26]	= "(unverschlüsselte) Datei anzeigen";
			TextArray[27]	= "Der Anhang dieser E-Mail wurde mit melveLia Ango {0} verschlüsselt.\r\nDurch die Verschlüsselung können nur Sie und der Versender den Inhalt lesen.";
			TextArray[28]	= "Optionen";
			TextArray[29]	= "Verarbeitete Dateien entfernen";
			TextArray[30]	= "Eine Datei wird nach dem Verarbeiten automatisch aus der Dateiliste entfernt.\r\n\r\nZum Beispiel, nach dem Speichern der Datei, dem Kopieren in die Zwischenablage oder\r\nnach dem sie herausgezogen wurden (Drag/Drop).";
			TextArray[31]	= "Ausschneiden";
			TextArray[32]	= "Eigener Kontakt ist nicht festgelegt.\r\n\r\nJetzt auswählen.";
			TextArray[33]	= "Schließen";
			TextArray[34]	= "Hinzugefügte Dateien werden automatisch in der Dateiliste ausgewählt.";
			TextArray[35]	= "Kopieren";
			TextArray[36]	= "Anzeigen";
			TextArray[37]	= "Speichern";
			TextArray[38]	= "Neue Dateien auswählen";
			TextArray[39]	= "Einen Freund einladen";
			TextArray[40]	= "Dateiliste leeren";
			TextArray[41]	= "Die Seriennummer ändert eine Demoversion in eine Vollversion.";
			TextArray[42]	= "Als E-Mail senden";
			TextArray[43]	= "Entfernen";
			TextArray[44]	= "Dateien zur Verschlüsselung oder Entschlüsselung laden";
			TextArray[45]	= "E-Mail für die verschlüsselten bzw. entschlüsselten Dateien verfassen\r\n\r\nOutlook muss zuvor gestartet werden!";
			return TextArray;
		}


		/// <summary>
		/// Spanish builder. Slots without a translation repeat the English text word for word, so a
		/// Spanish user sees both languages side by side.
		/// </summary>
		static string[] CreateTextArray_es() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Cargar";
			TextArray[ 2]	= "Iniciar";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Cancelar";
			TextArray[ 5]	= "Tamaño";
			TextArray[ 6]	= "Ok";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Seleccionar todo";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "Archivo";
			TextArray[15]	= "Pegar";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Borrar";
			TextArray[21]	= "Activar licencia";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Archivos";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Opciones";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cortar";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Cerrar";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copiar";
			TextArray[36]	= "Show";
			TextArray[37]	= "Guardar";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "La clave de producto desbloquea la versión de prueba y activa la versión completa.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Eliminar";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Dutch builder. It translates the common commands, the size label and the serial-number
		/// note; every other slot repeats English, including slot 25.
		/// </summary>
		static string[] CreateTextArray_nl() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Laden";
			TextArray[ 2]	= "Starten";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Afbreken";
			TextArray[ 5]	= "Grootte";
			TextArray[ 6]	= "Ok";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Alles selecteren";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "Bestand";
			TextArray[15]	= "Plakken";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Wissen";
			TextArray[21]	= "Ontgrendelen";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Files";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Opties";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Knippen";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Sluiten";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Kopiëren";
			TextArray[36]	= "Show";
			TextArray[37]	= "Opslaan";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "Met het serienummer wordt de demoversie omgezet in een volledige versie.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Verwijderen";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Polish builder. It translates only load, cancel, file, files, save, remove and the
		/// serial-number note; the other slots repeat English.
		/// </summary>
		static string[] CreateTextArray_pl() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Załaduj";
			TextArray[ 2]	= "Start";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Anuluj";
			TextArray[ 5]	= "Size";
			TextArray[ 6]	= "OK";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Select all";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "Plik";
			TextArray[15]	= "Paste";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Delete";
			TextArray[21]	= "Unlock";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Pliki";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cut";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Close";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copy";
			TextArray[36]	= "Show";
			TextArray[37]	= "Zapisz";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "Numer seryjny odblokuje wersję demo do pełnej wersji.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Usuń";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// French builder. It translates the common commands and the serial-number note and keeps
		/// English for the longer texts; slots 20 and 43 carry the same French word.
		/// </summary>
		static string[] CreateTextArray_fr() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Charger";
			TextArray[ 2]	= "Démarrer";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Annuler";
			TextArray[ 5]	= "Dimension";
			TextArray[ 6]	= "Ok";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Sélectionner tout";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "Fichier";
			TextArray[15]	= "Coller";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Supprimer";
			TextArray[21]	= "Débloquer";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Fichiers";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Couper";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Fermer";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copier";
			TextArray[36]	= "Show";
			TextArray[37]	= "Sauvegarder";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "Numéro de série transforme la version démo en version complète.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Supprimer";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Italian builder. It follows the same pattern as French: common commands are translated
		/// and the longer texts stay English. Slots 14 and 25 both read 'File'.
		/// </summary>
		static string[] CreateTextArray_it() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Carica";
			TextArray[ 2]	= "Avvio";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Annulla";
			TextArray[ 5]	= "Dimensioni";
			TextArray[ 6]	= "Ok";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Seleziona tutto";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "File";
			TextArray[15]	= "Incolla";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Elimina";
			TextArray[21]	= "Sbloccare";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "File";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Opzioni";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Taglia";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Chiudi";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copia";
			TextArray[36]	= "Show";
			TextArray[37]	= "Salva";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "Il numero seriale trasforma la versione demo in versione completa.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Rimuovi";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// European Portuguese builder. It is used for Portuguese with any country except Brazil.
		/// It shares slot 21 with the Brazilian builder but uses its own words for file, files and
		/// save.
		/// </summary>
		static string[] CreateTextArray_pt() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Carregar";
			TextArray[ 2]	= "Começar";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Cancelar";
			TextArray[ 5]	= "Size";
			TextArray[ 6]	= "OK";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Select all";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "Ficheiro";
			TextArray[15]	= "Paste";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Delete";
			TextArray[21]	= "Ativar licença";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Ficheiros";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cut";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Fechar";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copy";
			TextArray[36]	= "Show";
			TextArray[37]	= "Guardar";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "O número de série desbloqueia a versão de demonstração para a versão completa.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Remover";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Japanese builder. Every slot is translated, and the {0} placeholder in slot 27 sits
		/// inside the Japanese sentence.
		/// </summary>
		static string[] CreateTextArray_ja() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "アドレス帳";
			TextArray[ 1]	= "読み込み";
			TextArray[ 2]	= "開始";
			TextArray[ 3]	= "連絡先";
			TextArray[ 4]	= "キャンセル";
			TextArray[ 5]	= "サイズ";
			TextArray[ 6]	= "OK";
			TextArray[ 7]	= "バックアップから復元";
			TextArray[ 8]	= "友達からの連絡先データをインポートする";
			TextArray[ 9]	= "暗号化または解読のファイルをペースト";
			TextArray[10]	= "クリップボード";
			TextArray[11]	= "すべて選択";
			TextArray[12]	= "アドレス帳を開く";
			TextArray[13]	= "変更";
			TextArray[14]	= "ファイル";
			TextArray[15]	= "貼り付け";
			TextArray[16]	= "私です";
			TextArray[17]	= "連絡先データをエクスポートし、友達と共有";
			TextArray[18]	= "melveLia Angoで暗号化された添付ファイル";
			TextArray[19]	= "私の連絡先 - クリックで編集";
			TextArray[20]	= "削除";
			TextArray[21]	= "解除";
			TextArray[22]	= "友達をインポート";
			TextArray[23]	= "暗号化または解読したファイルを保存";
			TextArray[24]	= "クリップボードに暗号化/解読したファイルをコピー";
			TextArray[25]	= "ファイル";
			TextArray[26]	= "（暗号化されていない）ファイルを表示";
			TextArray[27]	= "このメールに添付されているファイルは melveLia Ango {0}により暗号化されています。\r\nあなたと送信者のみが内容を読むことができるよう、暗号化されています。";
			TextArray[28]	= "オプション";
			TextArray[29]	= "処理したファイルを取り除く";
			TextArray[30]	= "ファイルは送信後ファイルリストから取り除かれます。\r\n\r\n例えば、ファイル保存後、クリップボードにコピーまたはドラッグ後。";
			TextArray[31]	= "切り取り";
			TextArray[32]	= "私の連絡先が選択させていません。\r\n\r\n選択してください";
			TextArray[33]	= "閉じる";
			TextArray[34]	= "追加したファイルはファイルリストで自動的に選択されます。";
			TextArray[35]	= "コピー";
			TextArray[36]	= "表示";
			TextArray[37]	= "保存";
			TextArray[38]	= "新しいファイルを選択";
			TextArray[39]	= "友達を招待";
			TextArray[40]	= "ファイルリストを消去";
			TextArray[41]	= "シリアルナンバーを入力するとフルバージョンとしてお使いいただけます。";
			TextArray[42]	= "Eメールで送信";
			TextArray[43]	= "除去";
			TextArray[44]	= "暗号化または解読のためにファイルを読み込み";
			TextArray[45]	= "暗号化または解読したファイルのEメールを作成してください。\r\n先にアウトルックをスタートさせてください。";
			return TextArray;
		}



		/// <summary>
		/// Simplified Chinese builder. It is used for 'zh'+'CN' and for Chinese with any country
		/// other than 'TW'. Most slots keep English; only the basic commands, file labels and the
		/// serial-number note are translated.
		/// </summary>
		static string[] CreateTextArray_zhcn() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "加载";
			TextArray[ 2]	= "开始";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "取消";
			TextArray[ 5]	= "Size";
			TextArray[ 6]	= "确定";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Select all";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "文件";
			TextArray[15]	= "Paste";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Delete";
			TextArray[21]	= "解锁";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "文件";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cut";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Close";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copy";
			TextArray[36]	= "Show";
			TextArray[37]	= "保存";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "序列号可将演示版解锁为完整版。";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "删除";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Traditional Chinese builder. It is used only for the 'zh'+'TW' pair and translates more
		/// slots than the simplified builder, for example select all, paste, options, cut and copy.
		/// </summary>
		static string[] CreateTextArray_zhtw() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "載入";
			TextArray[ 2]	= "開始";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "取消";
			TextArray[ 5]	= "大小";
			TextArray[ 6]	= "確定";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "全部選取";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "檔案";
			TextArray[15]	= "貼上";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "刪除";
			TextArray[21]	= "解除鎖定";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "檔案";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "選項";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "剪下";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Close";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "複製";
			TextArray[36]	= "Show";
			TextArray[37]	= "儲存";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "序號可將示範版解除鎖定，成為完整版。";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "移除";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Korean builder. It is used for every Korean setting and translates only the basic
		/// commands, file labels and the serial-number note.
		/// </summary>
		static string[] CreateTextArray_kokr() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "로드";
			TextArray[ 2]	= "시작";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "취소";
			TextArray[ 5]	= "Size";
			TextArray[ 6]	= "확인";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Select all";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "파일";
			TextArray[15]	= "Paste";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Delete";
			TextArray[21]	= "잠금 해제";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "파일";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cut";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Close";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copy";
			TextArray[36]	= "Show";
			TextArray[37]	= "저장";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "일련 번호를 입력하면 데모 버전이 정식 버전으로 업그레이드됩니다.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "제거";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Brazilian Portuguese builder, used only for the 'pt'+'BR' pair.
		/// </summary>
		static string[] CreateTextArray_ptbr() {
			string[]	TextArray = new string[46];
			TextArray[ 0]	= "Address Book";
			TextArray[ 1]	= "Carregar";
			TextArray[ 2]	= "Iniciar";
			TextArray[ 3]	= "Contact";
			TextArray[ 4]	= "Cancelar";
			TextArray[ 5]	= "Size";
			TextArray[ 6]	= "OK";
			TextArray[ 7]	= "Restore from a backup";
			TextArray[ 8]	= "Import contact data from a friend";
			TextArray[ 9]	= "Paste files for encryption or decryption";
			TextArray[10]	= "Clipboard";
			TextArray[11]	= "Select all";
			TextArray[12]	= "Open the address book";
			TextArray[13]	= "Change";
			TextArray[14]	= "Arquivo";
			TextArray[15]	= "Paste";
			TextArray[16]	= "This is me";
			TextArray[17]	= "Export my contact data to share with a friend";
			TextArray[18]	= "Attachment encrypted with melveLia Ango";
			TextArray[19]	= "My Contact - Click to edit it";
			TextArray[20]	= "Delete";
			TextArray[21]	= "Ativar licença";
			TextArray[22]	= "Import Friends";
			TextArray[23]	= "Save encrypted or decrypted files";
			TextArray[24]	= "Copy the encrypted/decrypted files into the clipboard";
			TextArray[25]	= "Arquivos";
			TextArray[26]	= "Show (unencrypted) file";
			TextArray[27]	= "The attachment to this email has been encrypted with melveLia Ango {0}.\r\nEncryption allows only you and the sender to read the content.";
			TextArray[28]	= "Options";
			TextArray[29]	= "Remove processed files";
			TextArray[30]	= "A file is removed from the file list after it has been processed.\r\n\r\nFor example, after save file, copy to the clipboard or after dragging.";
			TextArray[31]	= "Cut";
			TextArray[32]	= "My contact is not selected.\r\n\r\nSelect now";
			TextArray[33]	= "Fechar";
			TextArray[34]	= "Added files are automatically selected in the file list.";
			TextArray[35]	= "Copy";
			TextArray[36]	= "Show";
			TextArray[37]	= "Salvar";
			TextArray[38]	= "Select new Files";
			TextArray[39]	= "Invite a friend";
			TextArray[40]	= "Clear files list";
			TextArray[41]	= "A chave de licença desbloqueia a versão de teste e ativa a versão completa.";
			TextArray[42]	= "Send by Email";
			TextArray[43]	= "Remover";
			TextArray[44]	= "Load files for encryption or decryption";
			TextArray[45]	= "Create an email with the encrypted or the decrypted files.\r\nOutlook must first be started!";
			return TextArray;
		}


		/// <summary>
		/// Builds placeholder texts of the form ?index?, so slot 0 reads '?0?' and slot 45 reads
		/// '?45?'. The loop bound must match the array size and the slot count of the other
		/// builders, otherwise some slots stay null or the loop runs out of range.
		/// </summary>
		static string[] CreateTextArray_NULL() {
			string[]			TextArray = new string[46];
			for (int i=0; i<46; i++) {
				// Example: i = 7 gives '?7?', which lets each label on screen be matched to the
				// property that reads that slot.
				TextArray[i] = $"?{i}?";
			}
			return TextArray;
		}


		/// <summary>
		/// Private entry point for every property. The first read builds and stores the array;
		/// later reads return the same array without checking the system language again.
		/// </summary>
		static string[] TextArray {
			get {
				// The null check means the build runs only once. No builder returns null, so after
				// this line mTextArray stays set.
				if (mTextArray==null) mTextArray = CreateTextArray();
				return mTextArray;
			}
		}


		/// <summary>
		/// Applies the language chosen for these texts to the UI culture of the process, so that
		/// everything else that reads the UI culture shows the same language: a system language
		/// without texts of its own falls back to English there as well. Program.Main calls it
		/// once, before the first window.
		/// </summary>
		internal static void ApplyCulture() {
			System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CurrentUICulture;
			if (Culture.TwoLetterISOLanguageName != "en" && System.Linq.Enumerable.SequenceEqual(TextArray, CreateTextArray_en()))
				Culture = System.Globalization.CultureInfo.GetCultureInfo("en");
			System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = Culture;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Culture;
		}


		/// <summary>
		/// Each property returns one fixed slot of the cached array, so the first property read
		/// anywhere triggers language selection. DebuggerStepThrough makes the debugger step over
		/// these one-line getters instead of into them. Slot 0: English 'Address Book'; most
		/// languages keep that English text here.
		/// </summary>
		public static string Standard_AddressBook_CD36B1035E67409EB7E591B6A72D727D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  0]; } }

		/// <summary>
		/// Slot 1, English 'Load'; every builder translates this one.
		/// </summary>
		public static string Button_Load_88580706BCA44F20B3615BC8B5CE21B5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  1]; } }

		/// <summary>
		/// Slot 2, English 'Start'.
		/// </summary>
		public static string Ribbon_Start_32A47C07C8954B778F499E331D8CC44B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  2]; } }

		/// <summary>
		/// Slot 3, which holds the English text 'Contact' and its translations, whatever the
		/// property name says.
		/// </summary>
		public static string Title_Account_188A500991224294A94B93671C7E11E9 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  3]; } }

		/// <summary>
		/// Slot 4, English 'Cancel'.
		/// </summary>
		public static string Button_Cancel_689B830B3168400789A26FCD30F786E5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  4]; } }

		/// <summary>
		/// Slot 5, English 'Size'.
		/// </summary>
		public static string Standard_Size_C2230111DD6D46C5A58FC4F5166DFB3E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  5]; } }

		/// <summary>
		/// Slot 6, English 'OK'; the Chinese and Korean builders use their own words for it.
		/// </summary>
		public static string Standard_OK_4B30E11389C74079AD88185F4EF21BAC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  6]; } }

		/// <summary>
		/// Slot 7, English 'Restore from a backup'.
		/// </summary>
		public static string Button_RestoreFromBackup_9AA2401D47054FAC9C8EEEFDB4D260E6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  7]; } }

		/// <summary>
		/// Slot 8, the sentence about importing a friend's contact data.
		/// </summary>
		public static string Tooltips_ImportAddressFromFriend_4DE35B217A70427880182660EB0BDECA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  8]; } }

		/// <summary>
		/// Slot 9, the sentence about pasting files to encrypt or decrypt.
		/// </summary>
		public static string Tooltips_Paste_10E386290F1C46DD80700955598A7176 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[  9]; } }

		/// <summary>
		/// Slot 10, English 'Clipboard'.
		/// </summary>
		public static string Standard_Clipboard_2F5952352F5243BAB7C7E15FF4D9E4BD { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 10]; } }

		/// <summary>
		/// Slot 11, English 'Select all'.
		/// </summary>
		public static string Button_SelectAll_48FCE73AABB84D968DD6D4356796C8C4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 11]; } }

		/// <summary>
		/// Slot 12, English 'Open the address book'.
		/// </summary>
		public static string Tooltips_OpenAddressBook_0F9E403BD6604816A2C0A820F97FFC6F { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 12]; } }

		/// <summary>
		/// Slot 13, which holds only the single word 'Change' and its translations.
		/// </summary>
		public static string Button_ChangeMyAccount_F0411A3E844B45FE9F923DB6013DDF79 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 13]; } }

		/// <summary>
		/// Slot 14, the singular 'File'; slot 25 is the plural.
		/// </summary>
		public static string Standard_File_0C425A44CFE648869E04074431CCF19E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 14]; } }

		/// <summary>
		/// Slot 15, English 'Paste'.
		/// </summary>
		public static string Button_Paste_FACBC046B91B4183BF42E71ABCE68E4D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 15]; } }

		/// <summary>
		/// Slot 16, English 'This is me'.
		/// </summary>
		public static string Title_ThisIsMe_3404BF49FEEE43E7B2FD961A4AEAA313 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 16]; } }

		/// <summary>
		/// Slot 17, the sentence about exporting one's own contact data to share.
		/// </summary>
		public static string Tooltips_ExportMyAddress_6B9A554D04BC4A86B800A96C8AF8827D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 17]; } }

		/// <summary>
		/// Slot 18, the line naming the encrypted attachment; it has no placeholder.
		/// </summary>
		public static string Title_SubjectEncrypAttach_01B3F94D82D146098B175F0643D81DEF { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 18]; } }

		/// <summary>
		/// Slot 19, the text telling the user to click their own contact to edit it.
		/// </summary>
		public static string Tooltips_ChangeMyAccount_FB69075DF43A4CE6A865BA253A01E5D0 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 19]; } }

		/// <summary>
		/// Slot 20, English 'Delete'; slot 43 is the separate 'Remove' text.
		/// </summary>
		public static string Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 20]; } }

		/// <summary>
		/// Slot 21, English 'Unlock'.
		/// </summary>
		public static string Button_Unlock_BE617D6FD9B1471C855D6C330B531DEB { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 21]; } }

		/// <summary>
		/// Slot 22, English 'Import Friends'.
		/// </summary>
		public static string Button_ImportFriends_A64B818249744C21B1D7E2F4C3F1B147 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 22]; } }

		/// <summary>
		/// Slot 23, the sentence about saving encrypted or decrypted files.
		/// </summary>
		public static string Tooltips_SaveFiles_6D999683E3234B7D9C001F927125300B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 23]; } }

		/// <summary>
		/// Slot 24, the sentence about copying the encrypted or decrypted files to the clipboard.
		/// </summary>
		public static string Tooltips_Copy_ABD88E8B00904632AB5003474B9559B7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 24]; } }

		/// <summary>
		/// Slot 25, the plural 'Files'.
		/// </summary>
		public static string Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 25]; } }

		/// <summary>
		/// Slot 26, English 'Show (unencrypted) file'; the short 'Show' label is slot 36.
		/// </summary>
		public static string Tooltips_ShowFile_F1521393AE2B4DD9BFF5D80C377DD882 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 26]; } }

		/// <summary>
		/// Slot 27, the email body with its {0} placeholder and a \r\n line break.
		/// </summary>
		public static string Dialog_EncryptAttatchBody_3F04489458F8413DAA774E8B1331A6F5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 27]; } }

		/// <summary>
		/// Slot 28, English 'Options'.
		/// </summary>
		public static string Standard_Options_0C7662A76D984FFDB70957861DB1B028 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 28]; } }

		/// <summary>
		/// Slot 29, English 'Remove processed files'; slot 30 explains it.
		/// </summary>
		public static string Checkbox_RemoveSavedFiles_6A1707A9BABC4F529ACF19F7C042B0C8 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 29]; } }

		/// <summary>
		/// Slot 30, the longer explanation of removing processed files, with a blank line before
		/// its examples.
		/// </summary>
		public static string Tooltips_RemoveSavedFiles_872E07AFBD464FCF9C83BF9629649E6A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 30]; } }

		/// <summary>
		/// Slot 31, English 'Cut'.
		/// </summary>
		public static string Button_Cut_591898B748934DF58EEF88DE4B697DA3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 31]; } }

		/// <summary>
		/// Slot 32, the message that the user's own contact is not selected, followed by a prompt
		/// to select it.
		/// </summary>
		public static string Dialog_NoActiveAccountFirstSelect_3F02B6BAFF1A41869BDCBF0C16694D43 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 32]; } }

		/// <summary>
		/// Slot 33, English 'Close'.
		/// </summary>
		public static string Button_Close_A6147AC3B6234B66BF0F35F26B0AB304 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 33]; } }

		/// <summary>
		/// Slot 34, the sentence saying added files are selected automatically in the file list.
		/// </summary>
		public static string Tooltips_SelectNewFiles_F3B89FC3BEB846BEA5B6704E87DBAE66 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 34]; } }

		/// <summary>
		/// Slot 35, English 'Copy'.
		/// </summary>
		public static string Button_Copy_55A4D6C726DA43BD93AD533E366CF89B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 35]; } }

		/// <summary>
		/// Slot 36, the short label 'Show'.
		/// </summary>
		public static string Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 36]; } }

		/// <summary>
		/// Slot 37, English 'Save'.
		/// </summary>
		public static string Button_Save_67F953D850B04A04A1E695635DE0A0BC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 37]; } }

		/// <summary>
		/// Slot 38, the short label 'Select new Files'; the longer sentence about selecting added
		/// files is slot 34.
		/// </summary>
		public static string Checkbox_SelectNewFiles_1D743CDA049D4A22B33A5E3CCAAE1909 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 38]; } }

		/// <summary>
		/// Slot 39, which holds 'Invite a friend' and its translations.
		/// </summary>
		public static string Button_ExportAddressForFriends_66B03ADB200049B095F38752E354DFB1 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 39]; } }

		/// <summary>
		/// Slot 40, English 'Clear files list'.
		/// </summary>
		public static string Tooltips_ClearFilesList_FE86F9DFB29B4436AA9596D8038CCBEE { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 40]; } }

		/// <summary>
		/// Slot 41, the note that a serial number turns the demo into the full version; every
		/// builder translates it.
		/// </summary>
		public static string Info_SerialUnlocksDemo_94C67FE6F88D4229AAA6E8AC288BA3A7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 41]; } }

		/// <summary>
		/// Slot 42, English 'Send by Email'.
		/// </summary>
		public static string Button_SendByEmail_A4BEDAE82C6B441D8038C3A18E57156B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 42]; } }

		/// <summary>
		/// Slot 43, English 'Remove'.
		/// </summary>
		public static string Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 43]; } }

		/// <summary>
		/// Slot 44, the sentence about loading files to encrypt or decrypt.
		/// </summary>
		public static string Tooltips_AddFiles_C627B3FD668F43D4B4FC0F38924993D1 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 44]; } }

		/// <summary>
		/// Slot 45, the sentence about creating an email with the processed files, with a second
		/// line saying the mail program must already be running.
		/// </summary>
		public static string Tooltips_EmailFile_60D7BBFD796B4C1FBCEDCC734FD08301 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 45]; } }

	}
}
