/*
 * Supplies the texts the client shows by keeping one 85-entry string table per language and
 * handing out entries by fixed index. The first read of any text goes through TextArray, which
 * calls CreateTextArray once and caches the chosen table in mTextArray for every later read.
 * CreateTextArray joins the two-letter language and country codes and tests four
 * language-plus-country pairs first, then plain language codes, then falls back to English. It
 * returns the numbered placeholder table only when both codes are empty. Every table must put the
 * same meaning in the same slot, because each public getter knows nothing but its index.
 */
namespace melveLia.MedullaEnigmaServiceClr
{
  /// <summary>
  /// Static, so one table serves the whole process: there is no instance to create and no way to
  /// hold two languages at once. Every public getter reads through TextArray, so whichever getter
  /// runs first settles the language.
  /// </summary>
  internal static class Localize
  {
    /// <summary>
    /// Cache for the chosen table. It starts null and is assigned only inside the TextArray getter,
    /// so it stays null until the first text is requested and then keeps the same array. Nothing in
    /// this class resets it, so a later change of the system language only takes effect once the
    /// process starts again.
    /// </summary>
    private static string[] mTextArray = null;
      
    /// <summary>
    /// Chooses which table builder to call. Order matters: the four language-plus-country pairs are
    /// tested before any plain language code, so a country-specific table wins over the generic one
    /// for the same language. Every path ends in a builder, so the result is never null. Only
    /// TextArray calls this method, so it normally runs once per process.
    /// </summary>
    private static string[] CreateTextArray()
    {
      // Read from the system-level Localize class each time this method runs. All comparisons
      // below ignore case, so 'DE' and 'de' behave the same.
      string lLanguage = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
      // The country code only matters for the four pair checks; on its own it never selects a
      // table, as the empty-string check at the end shows.
      string lCountry = melveLia.pSystemClr.Localize.TwoLetterCountryName;
      // Plain concatenation with no separator, so language 'pt' and country 'BR' give 'ptBR',
      // which the pair checks compare case-insensitively. C# concatenation treats a null operand
      // as empty, so if both parts are null or empty the result is an empty string, the one case
      // that reaches the placeholder table.
      string lLanguageCountry = lLanguage + lCountry;

      // Pair checks come first. With language 'zh' and country 'CN' the joined value 'zhCN'
      // matches here under InvariantCultureIgnoreCase, so the casing of either code does not
      // matter. A Chinese locale with any other country skips all pair checks and is caught later
      // by the plain 'zh' test, which also returns the zhcn table.
      if (string.Equals(lLanguageCountry, @"zhcn", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_zhcn();

      // Only the exact pair zh plus TW selects this table. zh with HK, MO or SG matches no pair
      // and ends up in the zhcn table through the plain 'zh' test further down.
      if (string.Equals(lLanguageCountry, @"zhtw", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_zhtw();

      // ko plus KR lands here. The plain 'ko' test below returns the same table, so for Korean
      // this pair check makes the choice explicit without changing the result.
      if (string.Equals(lLanguageCountry, @"kokr", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_kokr();

      // Must stay before the plain 'pt' test. pt plus BR returns ptbr here, while pt with any
      // other country, for example PT or AO, falls through and gets the pt table. Moving this
      // check below the plain test would send Brazil to the pt table as well.
      if (string.Equals(lLanguageCountry, @"ptbr", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_ptbr();

      // From here on only the language code counts, so en with GB, US, AU or any other country
      // returns the same English table. The remaining tests compare distinct two-letter codes, so
      // their order among themselves does not change the result.
      if (string.Equals(lLanguage, @"en", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_en();

      // de with any country, for example AT or CH, returns the German table; the joined value
      // 'deAT' matches no pair check above.
      if (string.Equals(lLanguage, @"de", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_de();

      // Any es locale, such as es plus MX or es plus ES, returns this one table, since no es pair
      // check exists.
      if (string.Equals(lLanguage, @"es", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_es();

      // Covers nl with NL or BE alike; the country plays no part for Dutch.
      if (string.Equals(lLanguage, @"nl", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_nl();

      // Any pl locale returns the pl table, whatever country code comes with it.
      if (string.Equals(lLanguage, @"pl", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_pl();

      // fr with FR, CA, BE or CH all end here; no pair check splits French by country.
      if (string.Equals(lLanguage, @"fr", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_fr();

      // it with IT or CH returns the it table.
      if (string.Equals(lLanguage, @"it", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_it();

      // Reached only by pt locales whose country is not BR, because the ptbr pair check has
      // already returned for pt plus BR.
      if (string.Equals(lLanguage, @"pt", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_pt();

      // Any ja locale returns the Japanese table.
      if (string.Equals(lLanguage, @"ja", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_ja();

      // Catch-all for Chinese. zh with any country other than CN or TW, or zh with an empty
      // country, returns the zhcn table. Only the earlier zhtw pair check routes to the other
      // Chinese table, so zh plus HK gets zhcn.
      if (string.Equals(lLanguage, @"zh", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_zhcn();

      // ko with a country other than KR, or with no country, returns the same kokr table the pair
      // check gives.
      if (string.Equals(lLanguage, @"ko", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_kokr();

      // True only when the joined value is empty, that is when both codes are null or empty. A
      // missing language with a present country, say '' plus 'DE', gives 'DE'. That value is
      // neither empty nor a known language, so it falls through to English rather than to the
      // placeholder table.
      if (string.IsNullOrEmpty(lLanguageCountry))
        return CreateTextArray_NULL();

      // Every other language, for example sv plus SE or ru plus RU, gets English. The placeholder
      // table is therefore reached only when no language information exists at all, never when the
      // language is merely not listed.
      return CreateTextArray_en();
     }

    /// <summary>
    /// English table. Its wording matches the summary text on each public getter, so it is the
    /// reference for what each index means when editing the other tables. It is also the fallback
    /// for every language not listed in CreateTextArray.
    /// </summary>
    private static string[] CreateTextArray_en() 
    {
      // Every table is sized 85 and fills indexes 0 through 84, and the getters read fixed indexes
      // up to 84. An index past the end would throw IndexOutOfRangeException, and an unassigned
      // slot would come back as null. Adding a text therefore means growing this size, the size in
      // every other table and the loop bound in CreateTextArray_NULL together.
      string[] lTextArray = new string[85];
      // Index 0 is read by Standard_AddressBook. Slot 7 holds a separate heading with similar
      // wording and has its own getter, so the two can differ per language.
      lTextArray[0] = @"Address Book";
      // Index 1 is read by Title_ChooseContacts and asks the user to pick who receives their own
      // contact details.
      lTextArray[1] = @"Please select who should receive your contact details.";
      // The » is stored inside the string, so each table carries its own arrow in this slot. The
      // welcome text in slot 27 refers to this button by the word before the arrow.
      lTextArray[2] = @"Next »";
      // Slot 3 is read by Title_Account; the getter name and the shown word differ, and only the
      // index ties them together.
      lTextArray[3] = @"Contact";
      // Written as a regular literal, not a verbatim @ one, so that the \r\n escapes become real
      // carriage-return and line-feed characters; in an @ string they would stay as four literal
      // characters. The double \r\n leaves an empty line between the two paragraphs.
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      // Slot 5 is read by Standard_Filter.
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      // Slot 8 is read by Title_PrimaryAccount; the getter name and the text use different words
      // for the same slot, and only the index links them.
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      // Slots 10 and 53 pair up as the restore and create actions for backups; each has its own
      // Button getter.
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      // Slot 12 breaks its single sentence with one \r\n, so it also needs a regular literal. The
      // single-line slots around it use @ literals, where nothing needs escaping.
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      // Slot 14 is read by Title_OnlyAfterContactsAreImported and, like slot 12, wraps once with
      // \r\n.
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      // Two parts joined by \r\n\r\n: the licence sentence, an empty line and the contact
      // sentence. Index 15 is read by Dialog_MaxContactUpg.
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      // Slot 16 is the warning before removing the user's own main contact. Slot 81 holds the
      // shorter question for deleting a root contact, and the two have separate getters.
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      lTextArray[18] = @"Name";
      // Holds the composite-format item {0}, meant for the contact limit. Every table must keep
      // exactly this marker in this slot: if the text is passed to string.Format, dropping it
      // would lose the number, and adding an unmatched {1} would throw FormatException.
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      // Slot 20 is read by Title_DropContactsHere and wraps after the comma with \r\n.
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      // Slot 25 is read by Title_Invitation; slot 46 holds the longer invitation body.
      lTextArray[25] = @"Invitation to encrypted data exchange";
      // Slot 26 is read by Title_SelectRecipientForEncryption: two lines, an empty line, then the
      // short instruction.
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      // The inner quotes are escaped as \" because this is a regular literal; in an @ literal they
      // would have to be doubled. The quoted word is the label of slot 2 without its arrow, so
      // changing slot 2 in a table means changing the word here too.
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      // Asks for the password that unlocks contact details someone else exported. Slot 47 is the
      // matching prompt on the exporting side, and slot 77 labels the password itself.
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      // Slots 30 and 42 pair up for backups: 42 asks for a new password when a backup is created,
      // and 30 asks for that same password when restoring.
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Delete";
      // Part of a job-status group read by separate getters: 32 failed, 37 encrypted, 63 running
      // and 84 decrypted, with slot 72 for preparing. Each is a whole phrase, so each table can
      // word them independently.
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      // Slot 37 is read by Title_JobStatEncrypted; slot 84 is its counterpart for decryption.
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      lTextArray[39] = @"Path";
      lTextArray[40] = @"Sender";
      // Slot 41 is read by Standard_Merge.
      lTextArray[41] = @"Merge";
      // Three lines separated by single \r\n breaks, read by Title_EnterCreateBackupPassword.
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      // The {0} item sits on its own line between \r\n breaks, so a value substituted there
      // appears on a line of its own. Index 46 is read by Dialog_InviteEmailBody. Translations may
      // add lines, as the German one does, but must keep {0}.
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      // Slot 47 is the exporting-side password prompt, read by Title_EnterExportContactPassword.
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      // Slot 48 is read by Status_EncryptedUnknownContact.
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      // Slot 55 is read by Tooltips_EditAccountData.
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      lTextArray[57] = @"Import";
      lTextArray[58] = @"Type";
      // Slot 59 is the button label read by Button_ThatIsMe; slot 34 is the tooltip text for the
      // same idea, read by Tooltips_ThatIsMe.
      lTextArray[59] = @"That's Me!";
      // Two format items in a fixed order: {0} counts ready entries and {1} counts issues, read by
      // Title_ImportStatus. A translation may move them within the sentence but must keep each
      // number's meaning; with 3 and 1 the English text reads '3 ready entries, 1 issues'.
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"Edit";
      lTextArray[62] = @"Save as File";
      // Slot 63 is the running state of the job-status group.
      lTextArray[63] = @"Is being processed";
      // Slot 64 reports a duplicate key in general; slot 80 is the separate text for an identical
      // root key.
      lTextArray[64] = @"Key already exists";
      // Slot 65 is read by Status_IncorrectPassword.
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Close";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      // Slots 70 and 71 hold identical text but are read by two different getters,
      // Title_ImportContactData and Title_ImportAccountData. Each table must fill both, and
      // editing one leaves the other unchanged.
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      // Slot 72 is the preparing state, read by Title_Preparing.
      lTextArray[72] = @"Preparing";
      // Slot 73 is read by Title_WelcomeHeader; the slot 17 greeting and the slot 82 instructions
      // are separate entries.
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"Export";
      // Slot 75 is read by Button_SendByEmail; slot 62 is the save-to-file alternative.
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      // Slot 77 is read by Title_YourContactPassword and goes with slot 4, which warns to send
      // that password separately from the contact details.
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      // Numbered steps separated by an empty line, so this slot relies on a regular literal for
      // the \r\n escapes. Two getters are both named Title_Welcome with different suffixes: one
      // reads slot 17, the greeting, and the other reads this slot 82.
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      // Index 84 is the last slot. A size of 85 leaves no free entry, so a new text needs a larger
      // array in every table.
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// German table, chosen for any de locale. Slot order and meaning follow the English table
    /// exactly; wording and line breaks are its own.
    /// </summary>
    private static string[] CreateTextArray_de() 
    {
      // Same size as every other table; the getters read the same indexes here as in English.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Adressbuch";
      lTextArray[1] = @"Bitte wählen Sie aus, wer Ihre Kontaktdaten erhalten soll.";
      // Button label with the same arrow as the other tables; slot 27 below names this button by
      // the bare word Weiter.
      lTextArray[2] = @"Weiter »";
      lTextArray[3] = @"Kontakt";
      // The line breaks differ from English: the first sentence stays on one line and the warning
      // is wrapped over three. Breaks are part of each translation, so each table can choose them
      // freely.
      lTextArray[4] = "Nur mit diesem Passwort kann der Empfänger Ihre Kontaktdaten nutzen.\r\n\r\nBitte achten Sie unbedingt darauf, dass Sie dieses Passwort nicht\r\ndirekt mit Ihren Kontaktdaten weitergeben, sondern immer in einer\r\nseperaten E-Mail oder noch besser mittels SMS, Messenger oder telefonisch.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Erstellt am";
      lTextArray[7] = @"Mein Adressbuch";
      lTextArray[8] = @"Wurzelkontakt";
      lTextArray[9] = @"Dateigröße";
      lTextArray[10] = @"Wiederherstellen aus einer Sicherung";
      lTextArray[11] = @"Bitte geben Sie Ihre Kontaktdaten ein";
      // Slot 12 here also uses a single \r\n, placed where the German sentence splits.
      lTextArray[12] = "Freunde können erst dann verschlüsselte Dokumente an Sie versenden,\r\nnachdem sie Ihre Kontaktdaten importiert haben.";
      lTextArray[13] = @"Vorname";
      lTextArray[14] = "Erst nachdem Kontaktdaten importiert wurden,\r\nkönnen Sie mit diesen Personen verschlüsselte Dokumente austauschen.";
      lTextArray[15] = "Möchten Sie mit weiteren Kontakten verschlüsselte Daten austauschen, klicken Sie bitte auf Upgrade um Informationen über weitere Lizenzen zu erhalten.\r\n\r\nOder lassen Sie sich einfach persönlich von uns beraten unter service@support.example";
      lTextArray[16] = "Möchten Sie ihren Haupt-Kontakt wirklich löschen?\r\n\r\nDanach haben Sie keinen eigenen Kontakt mehr.\r\nUnd ältere Dateien können nicht mehr entschlüsselt werden.";
      lTextArray[17] = @"Herzlich willkommen!";
      lTextArray[18] = @"Name";
      // Keeps {0} as the only format item, framed by » and «. Those guillemets are plain
      // characters, not format syntax, so string.Format passes them through untouched; only curly
      // braces are special.
      lTextArray[19] = @"Mit der aktuellen Produktlizenz können maximal »{0}« Kontakt(e) verwaltet werden.";
      lTextArray[20] = "Empfangene Kontakte hier ablegen,\r\num sie zu importieren.";
      lTextArray[21] = @"Meine Kontaktdaten";
      lTextArray[22] = @"Bitte wählen Sie eine Versandart";
      lTextArray[23] = @"Kontaktdaten exportieren";
      lTextArray[24] = @"Passwort";
      lTextArray[25] = @"Einladung zum verschlüsselten Datenaustausch";
      lTextArray[26] = "Die Verschlüsselung stellt sicher, dass nur eine bestimmte\r\nPerson die Datei öffnen kann.\r\n\r\nEmpfänger auswählen.";
      // The escaped \"Weiter\" matches the label in slot 2, just as the English welcome text
      // quotes Next.
      lTextArray[27] = "Zum Austausch verschlüsselter Daten mit anderen Kontakten sind nur wenige Vorbereitungen notwendig.\r\n\r\nZunächst helfen wir Ihnen, Ihre Kontaktdaten an Ihre gewünschten Partnerkontakte zu versenden.\r\nDadurch starten Sie den Vorgang zum gegenseitigen verschlüsselten Informationsaustausch.\r\nDas Programm stellt dabei sicher, dass nur Sie und die auserwählten Kontakte diese Daten einsehen können.\r\n\r\nBitte klicken Sie auf \"Weiter\" zur Eingabe Ihrer eignen Kontaktdaten.";
      lTextArray[28] = @"Importiert";
      lTextArray[29] = "Bitte geben Sie das Passwort ein, um die Kontaktdaten zu entschlüsseln.\r\nDas Passwort wurde vom Kontaktbesitzer erstellt.";
      lTextArray[30] = @"Bitte geben Sie das Passwort ein, mit dem Sie die Sicherung erstellt haben.";
      lTextArray[31] = @"Löschen";
      lTextArray[32] = @"Ein fehler ist aufgetreten";
      lTextArray[33] = @"Entschlüsseln";
      lTextArray[34] = @"Macht dies zu meinem Kontakt";
      lTextArray[35] = @"Heute";
      lTextArray[36] = @"Empfänger";
      lTextArray[37] = @"Wurde verschlüsselt";
      lTextArray[38] = @"Kontaktfelder sind leer";
      lTextArray[39] = @"Pfad";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Verschmelzen";
      // Slot 42 keeps three lines, like the English backup prompt.
      lTextArray[42] = "Bitte geben Sie ein Passwort ein, um die Sicherung zu verschlüsseln.\r\nBewahren Sie dieses Passwort sicher auf.\r\nEine spätere Wiederherstellung ist nur mit diesem Passwort möglich.";
      lTextArray[43] = @"Eine andere Person";
      lTextArray[44] = @"Nachname";
      lTextArray[45] = @"Erstellt von";
      // The German invitation body has one more empty line and an extra parenthetical line
      // compared with English. The slot is free text as long as {0} stays, so line counts may
      // differ between tables.
      lTextArray[46] = "Das ist eine Einladung zum verschlüsselten bzw. sicheren Datenaustausch.\r\nBitte installieren Sie die kostenfreie Software melveLia Ango:\r\n{0}\r\n\r\nNach dem Starten von Ango werden Sie aufgefordert, den Anhang dieser E-Mail zu Importieren.\r\n(Wenn Ango bereits installiert ist, genügt ein Doppelklick auf die angehängte Datei.)\r\nAnschließend können Sie schon Dokumente austauschen.";
      lTextArray[47] = "Bitte geben Sie ein Passwort zur Verschlüsselung der Kontaktdaten ein,\r\ndamit nur der Empfänger dieses Passworts Ihre Kontaktdaten auch verwenden kann.";
      lTextArray[48] = @"Verschlüsselt für einen unbekannten Kontakt";
      lTextArray[49] = @"Bevor Sie beginnen können, sind noch ein paar Vorbereitungen erforderlich.";
      lTextArray[50] = @"Firma";
      lTextArray[51] = @"Kontakt-Typ";
      lTextArray[52] = @"Defekter Schlüssel";
      lTextArray[53] = @"Sicherung erstellen";
      lTextArray[54] = @"Beschädigte oder unvollständige Datei";
      lTextArray[55] = @"Ermöglicht die Bearbeitung der Kontaktdaten";
      lTextArray[56] = @"Verschlüsselt am";
      lTextArray[57] = @"Import";
      lTextArray[58] = @"Typ";
      lTextArray[59] = @"Das bin ich!";
      // Keeps {0} before ready entries and {1} before problems, in the same order as English.
      lTextArray[60] = @"{0} fertige Einträge, {1} Probleme";
      lTextArray[61] = @"Bearbeiten";
      lTextArray[62] = @"Als Datei speichern";
      lTextArray[63] = @"Wird gerade verarbeitet";
      lTextArray[64] = @"Schlüssel existiert bereits";
      lTextArray[65] = @"Falsches Passwort";
      lTextArray[66] = @"Schließen";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"Neuen Kontakt";
      lTextArray[69] = @"Kommandos zur Bearbeitung";
      // German slots 70 and 71 repeat one text, mirroring the English pair, because two getters
      // read them separately.
      lTextArray[70] = @"Kontaktdaten von Freunden importieren";
      lTextArray[71] = @"Kontaktdaten von Freunden importieren";
      lTextArray[72] = @"Vorbereiten";
      lTextArray[73] = @"Die einfache und bequeme Methode zum Verschlüsseln und Entschlüsseln von Dateien!";
      lTextArray[74] = @"Export";
      lTextArray[75] = @"Als E-Mail senden";
      lTextArray[76] = @"Eigene Kontaktdaten an Freunde weitergeben";
      lTextArray[77] = @"Das ist das Passwort (es wurde bereits in die Zwischenablage kopiert)";
      lTextArray[78] = @"Dateidatum";
      lTextArray[79] = @"Mache einen Vorschlag";
      lTextArray[80] = @"Ein identischer Root-Schlüssel existiert bereits";
      lTextArray[81] = @"Wurzelkontakt wirklich löschen?";
      // Two numbered steps with an empty line between them, as in the English slot 82.
      lTextArray[82] = "(1) Dateien hier ablegen, um sie zu verschlüsseln oder zu entschlüsseln.\r\n\r\n(2) Danach können diese Dateien einfach an andere Orte gezogen werden.";
      lTextArray[83] = @"E-Mail";
      lTextArray[84] = @"Wurde entschlüsselt";
      return lTextArray;
    }

    /// <summary>
    /// Table for every es locale; each index carries the same meaning as in the English table.
    /// </summary>
    private static string[] CreateTextArray_es() 
    {
      // Sized 85 like the others; every index from 0 to 84 is assigned before the array is
      // returned.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      // Slot 2 ends in the same » arrow as the other tables.
      lTextArray[2] = @"Siguiente »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filtro";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      lTextArray[18] = @"Nombre";
      // {0} kept in the contact-limit sentence, so formatting behaves as with the English text.
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      // Slot 24 is read by Standard_Password.
      lTextArray[24] = @"Contraseña";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      // The quoted button word is escaped with \" because this is a regular literal.
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Borrar";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      // Slot 39 is read by Status_Path.
      lTextArray[39] = @"Ruta";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      // Invitation body with its single {0} on its own line.
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      lTextArray[57] = @"Importar";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      // {0} before {1}, matching the order of the English import status.
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"Editar";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Cerrar";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"Exportar";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Table for every nl locale, laid out slot for slot like the English one.
    /// </summary>
    private static string[] CreateTextArray_nl() 
    {
      // Allocation of the shared size of 85; any change of size must match the other tables.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      // Slot 2 carries the Dutch button word before the » arrow.
      lTextArray[2] = @"Volgende »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      // Slot 18 is read by Status_Name.
      lTextArray[18] = @"Naam";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      // The welcome text keeps the escaped \"Next\" quote inside a regular literal.
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      // Slot 31 is read by Button_Delete.
      lTextArray[31] = @"Wissen";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      lTextArray[39] = @"Pad";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      // Slot 57 is the Import button, read by Button_Import; slot 28 is a separate status word
      // read by Title_ImportedAccount.
      lTextArray[57] = @"Importeren";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      // Keeps both format items {0} and {1}.
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"Bewerken";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Sluiten";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      // Slot 74 is the Export button, read by Button_Export; slot 23 holds the longer export
      // title.
      lTextArray[74] = @"Exporteren";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Table for every pl locale, with the same 85 slot meanings as English.
    /// </summary>
    private static string[] CreateTextArray_pl() 
    {
      // Allocation of the shared size; every slot from 0 to 84 is filled below.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      lTextArray[2] = @"Next »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      // Slot 18 holds the Polish word for the Status_Name getter.
      lTextArray[18] = @"Nazwa";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Delete";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      // Slot 39 holds the Polish text for Status_Path; the string is an ordinary verbatim literal.
      lTextArray[39] = @"Ścieżka";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      // Keeps the {0} line of the invitation body.
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      lTextArray[57] = @"Import";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      // Slot 61 is read by Button_Edit; slot 69 is the separate tooltip text read by
      // Tooltips_Commands.
      lTextArray[61] = @"Edycja";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Close";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      // Slot 74 holds the Polish export label.
      lTextArray[74] = @"Eksport";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Table for every fr locale, whatever country comes with it.
    /// </summary>
    private static string[] CreateTextArray_fr() 
    {
      // Sized 85 to match the fixed indexes the getters read.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      // Slot 2 button label with the » arrow kept.
      lTextArray[2] = @"Suivant »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filtre";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      lTextArray[18] = @"Nom";
      // The contact-limit sentence keeps its {0} item.
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      // Slot 24 holds the French word for the Standard_Password getter.
      lTextArray[24] = @"Mot de passe";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Supprimer";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      // Slot 39 holds the French text for Status_Path.
      lTextArray[39] = @"Chemin";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      lTextArray[57] = @"Importer";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      // Keeps {0} and {1} for the import status.
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"Editer";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      // Slot 66 is read by Button_Close.
      lTextArray[66] = @"Fermer";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"Exporter";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Table for every it locale, slot for slot like the English one.
    /// </summary>
    private static string[] CreateTextArray_it() 
    {
      // Allocation of the shared size of 85.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      // Slot 2 button label with the » arrow kept.
      lTextArray[2] = @"Avanti »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filtro";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      lTextArray[18] = @"Nome";
      // The contact-limit sentence keeps its {0} item.
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      // Slot 31 holds the Italian text for Button_Delete.
      lTextArray[31] = @"Elimina";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      lTextArray[39] = @"Percorso";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      // Invitation body keeps {0} on its own line.
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      lTextArray[57] = @"Importa";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      // Slot 61 holds the Italian text for Button_Edit.
      lTextArray[61] = @"Modifica";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Chiudi";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      // Slot 74 holds the Italian text for Button_Export.
      lTextArray[74] = @"Esporta";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Table for pt locales whose country is not BR; pt plus BR uses CreateTextArray_ptbr, so the
    /// two tables are kept separately even where their entries match.
    /// </summary>
    private static string[] CreateTextArray_pt() 
    {
      // Allocation of the shared size of 85.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      lTextArray[2] = @"Next »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      lTextArray[18] = @"Nome";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Delete";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      // Slot 39 here differs from the ptbr table's slot 39, one of the places where the two
      // Portuguese tables diverge.
      lTextArray[39] = @"Caminho";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      // Slot 57 holds the Portuguese import label.
      lTextArray[57] = @"Importar";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"Editar";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      // Slot 66 holds the Portuguese text for Button_Close.
      lTextArray[66] = @"Fechar";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"Exportar";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Table for every ja locale. Its strings use full-width punctuation such as ！ and ？, which are
    /// ordinary characters to string handling and formatting.
    /// </summary>
    private static string[] CreateTextArray_ja() 
    {
      // Same size of 85 as every other table.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"アドレス帳";
      lTextArray[1] = @"あなたの連絡先詳細を受け取る人を選択してください。";
      lTextArray[2] = @"次へ »";
      lTextArray[3] = @"連絡先";
      // Regular literal for the \r\n\r\n paragraph gap. The second paragraph is left unwrapped
      // here, while English spreads it over three lines.
      lTextArray[4] = "このパスワードでのみ、受取人はあなたの連絡先詳細を使うことができます。\r\n\r\nあなたの連絡先詳細と一緒にこのパスワードを直接渡さないようにしてください。パスワードは別のメールに添付して送るようにしてください。SMSやメッセンジャー、電話などで伝えるのがよりベストです。";
      lTextArray[5] = @"フィルタ";
      lTextArray[6] = @"作成日";
      lTextArray[7] = @"私のアドレス帳";
      lTextArray[8] = @"ルートコンタクト";
      lTextArray[9] = @"ファイルサイズ";
      lTextArray[10] = @"バックアップから復元";
      lTextArray[11] = @"あなたの連絡先詳細を入力してください";
      // A verbatim literal, since this slot has no line break here, whereas the English slot 12
      // breaks with \r\n; each table decides its own breaks.
      lTextArray[12] = @"お友達は暗号化ドキュメントを送る前に、あなたの連絡先詳細をインポートする必要があります。";
      lTextArray[13] = @"名前";
      lTextArray[14] = @"連絡先詳細をインポートしてからのみ、暗号化ドキュメントのやり取りができるようになります。";
      lTextArray[15] = "もっと他の方と暗号化データのやり取りをしたい場合は、アップグレードボタンをクリックし、ライセンスインフォメーションをお受け取りください。\r\n\r\nまたは個人的なアシスタントはこちらまで： service@support.example";
      lTextArray[16] = "本当にあなたのメインの連絡先を削除しますか？\r\n\r\n削除すると、あなたの連絡先を再度持つことができなくなります。\r\nその後、古いファイルも解読することができなくなります。";
      lTextArray[17] = @"ようこそ！";
      lTextArray[18] = @"名前";
      // {0} sits inside the Japanese sentence; the marker must stay intact even though the word
      // order differs from English.
      lTextArray[19] = @"本ライセンスでは、最大{0}のコンタクトとやり取りができます。";
      lTextArray[20] = "受け取った連絡先をこちらへドロップし、\r\nインポートしてください。";
      lTextArray[21] = @"私の連絡先詳細";
      lTextArray[22] = @"送信方法を選択してください";
      lTextArray[23] = @"連絡先データをエクスポート";
      lTextArray[24] = @"パスワード";
      lTextArray[25] = @"暗号化データエクスチェンジへの招待";
      lTextArray[26] = "暗号化することで特定の人のみファイルを開くことができます。\r\n\r\n受信者を選択してください。";
      // Uses corner brackets 「次へ」 around the button word, so no quote needs escaping inside this
      // regular literal; the word matches slot 2 of this table.
      lTextArray[27] = "他の連絡先と暗号化データをやり取りするには、少しの準備が必要です。\r\n\r\nまず最初に、ご希望の連絡先にあなたの連絡先詳細を送るお手伝いをします。\r\nお互いの暗号化情報エクスチェンジをスタートする手順です。\r\nこのプログラムはあなたと選んだ連絡先のみがデータの閲覧ができることを保証します。\r\n\r\n「次へ」をクリックし、あなたの連絡先情報を入力してください。";
      // Slot 28 carries the same word as slot 57 in this table, but the two are separate entries
      // with separate getters.
      lTextArray[28] = @"インポート";
      lTextArray[29] = "パスワードを入力し、連絡先詳細を解読してください。\r\nパスワードは連絡先オーナーによって作成されています。";
      lTextArray[30] = @"バックアップ作成に使用したパスワードを入力してください。";
      lTextArray[31] = @"削除";
      lTextArray[32] = @"エラー発生";
      lTextArray[33] = @"解読";
      lTextArray[34] = @"私の連絡先として選択";
      lTextArray[35] = @"今日";
      lTextArray[36] = @"受信者";
      lTextArray[37] = @"暗号化されました";
      lTextArray[38] = @"連絡先フィールドがいっぱいです";
      lTextArray[39] = @"パス";
      lTextArray[40] = @"送信者";
      lTextArray[41] = @"マージ";
      lTextArray[42] = "バックアップを暗号化するためのパスワードを入力してください。\r\nパスワードは安全に保管してください。\r\n後の復元はこのパスワードでのみ可能です。";
      lTextArray[43] = @"他の人";
      lTextArray[44] = @"名字";
      lTextArray[45] = @"作成者";
      // Keeps the {0} item on a line of its own between \r\n breaks.
      lTextArray[46] = "これは、暗号化またはデータを安全にやり取りするための招待です。\r\n無料ソフトウェアproDAD Angoをインストールしてください：\r\n{0}\r\nAngoを開始したら、Eメールに添付されたファイルをインポートできるようになります。\r\nこれでドキュメントのやり取りができるようになります。";
      lTextArray[47] = @"連絡先詳細を暗号化するためのパスワードを入力すると、このパスワードの受取人があなたの連絡先詳細を使えるようになれます。";
      lTextArray[48] = @"知らない連絡先のために暗号化されています";
      lTextArray[49] = @"開始する前に、もう少しの準備が必要です。";
      lTextArray[50] = @"会社名";
      lTextArray[51] = @"連絡先タイプ";
      lTextArray[52] = @"欠陥キー";
      lTextArray[53] = @"バックアップを作成";
      lTextArray[54] = @"損傷または不完全なファイル";
      lTextArray[55] = @"連絡先データの編集を許可";
      lTextArray[56] = @"暗号化した日";
      lTextArray[57] = @"インポート";
      lTextArray[58] = @"タイプ";
      lTextArray[59] = @"私です！";
      // Both format items are kept, {0} first and {1} second.
      lTextArray[60] = @"{0} 入力準備, {1} 問題";
      lTextArray[61] = @"編集";
      lTextArray[62] = @"ファイルに保存";
      lTextArray[63] = @"処理中です";
      lTextArray[64] = @"このキーはすでに存在します";
      lTextArray[65] = @"パスワードが間違っています";
      lTextArray[66] = @"閉じる";
      lTextArray[67] = @"ステータス";
      lTextArray[68] = @"新しい連絡先";
      lTextArray[69] = @"コマンドを編集";
      // Slots 70 and 71 again repeat one text for their two getters.
      lTextArray[70] = @"友達からの連絡先データをインポート";
      lTextArray[71] = @"友達からの連絡先データをインポート";
      lTextArray[72] = @"準備中";
      lTextArray[73] = @"簡単そして便利にファイルを暗号化と解読！";
      lTextArray[74] = @"エクスポート";
      lTextArray[75] = @"Eメールで送信";
      lTextArray[76] = @"友達とあなたの連絡先詳細を共有";
      lTextArray[77] = @"これがパスワードです（すでにクリップボードにコピーされています）";
      lTextArray[78] = @"ファイル日付";
      lTextArray[79] = @"提案する";
      lTextArray[80] = @"同じルートキーがすでに存在します";
      lTextArray[81] = @"本当にルートコンタクトを削除しますか？";
      // Two numbered steps separated by an empty line, matching the layout of the English slot 82.
      lTextArray[82] = "(1) ここにファイルをドロップし暗号化または解読。\r\n\r\n(2) その後、ファイルは簡単にドラッグで他の場所に移動できます。";
      lTextArray[83] = @"Eメール";
      lTextArray[84] = @"解読されました";
      return lTextArray;
    }

    /// <summary>
    /// Returned for zh plus CN and for every other zh locale except zh plus TW, including zh with
    /// an empty country.
    /// </summary>
    private static string[] CreateTextArray_zhcn() 
    {
      // Allocation of the shared size of 85.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      lTextArray[2] = @"Next »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      // Slot 18 holds the Chinese text read by Status_Name.
      lTextArray[18] = @"名称";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Delete";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      // Slot 39 holds the Chinese text read by Status_Path.
      lTextArray[39] = @"路径";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      // Slots 57 and 74 hold the import and export labels.
      lTextArray[57] = @"导入";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"编辑";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Close";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"导出";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Reached only for zh plus TW; every other Chinese locale gets the zhcn table.
    /// </summary>
    private static string[] CreateTextArray_zhtw() 
    {
      // Allocation of the shared size of 85.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      lTextArray[2] = @"Next »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      // Slot 18 holds this table's own text for Status_Name, separate from the zhcn table.
      lTextArray[18] = @"名稱";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      // Slot 31 holds this table's text for Button_Delete.
      lTextArray[31] = @"刪除";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      lTextArray[39] = @"路徑";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      // Slots 57 and 74 hold the import and export labels for this table.
      lTextArray[57] = @"匯入";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"編輯";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Close";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"匯出";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Reached for ko plus KR and, through the plain 'ko' test, for any other ko locale.
    /// </summary>
    private static string[] CreateTextArray_kokr() 
    {
      // Allocation of the shared size of 85.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      lTextArray[2] = @"Next »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      // Slot 18 holds the Korean text read by Status_Name.
      lTextArray[18] = @"이름";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Delete";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      lTextArray[39] = @"경로";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      // Slots 57 and 74 hold the Korean import and export labels.
      lTextArray[57] = @"가져오기";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      // Slot 61 holds the Korean text read by Button_Edit.
      lTextArray[61] = @"편집";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      lTextArray[66] = @"Close";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"내보내기";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Only for pt plus BR; the pair check in CreateTextArray returns this table before the plain
    /// 'pt' test is reached.
    /// </summary>
    private static string[] CreateTextArray_ptbr() 
    {
      // Allocation of the shared size of 85.
      string[] lTextArray = new string[85];
      lTextArray[0] = @"Address Book";
      lTextArray[1] = @"Please select who should receive your contact details.";
      lTextArray[2] = @"Next »";
      lTextArray[3] = @"Contact";
      lTextArray[4] = "Only with this password the recipient will be able to use your\r\ncontact details.\r\n\r\nPlease make sure that you do not pass on this password directly\r\nwith your contact details. Send the password with a separate email\r\nor even better by SMS, messenger or by phone.";
      lTextArray[5] = @"Filter";
      lTextArray[6] = @"Created on";
      lTextArray[7] = @"My Address Book";
      lTextArray[8] = @"Root Contact";
      lTextArray[9] = @"File Size";
      lTextArray[10] = @"Restore from a backup";
      lTextArray[11] = @"Please enter your contact details";
      lTextArray[12] = "Friends need to import your contact details before\r\nthey are able to send encrypted documents.";
      lTextArray[13] = @"First Name";
      lTextArray[14] = "Only after contact details have been imported,\r\nyou can exchange encrypted documents with these people.";
      lTextArray[15] = "If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.\r\n\r\nOr simply let us assist you personally at service@support.example";
      lTextArray[16] = "Do you really want to delete your main contact?\r\n\r\nAfter that you do not have an own contact anymore.\r\nYou will then not be able to decrypt older files anymore.";
      lTextArray[17] = @"Welcome!";
      lTextArray[18] = @"Nome";
      lTextArray[19] = @"A maximum of {0} contact(s) can be managed with the current product license.";
      lTextArray[20] = "Drop received contacts here,\r\nto import them.";
      lTextArray[21] = @"My contact details";
      lTextArray[22] = @"Please choose a sending method";
      lTextArray[23] = @"Export contact data";
      lTextArray[24] = @"Password";
      lTextArray[25] = @"Invitation to encrypted data exchange";
      lTextArray[26] = "Encryption ensures that only a specific person\r\ncan open the file.\r\n\r\nSelect recipient.";
      lTextArray[27] = "To exchange encrypted data with other contacts, only a few preparations are necessary.\r\n\r\nFirst, we help you to send your contact details to your desired partner contacts.\r\nThis will start the process for mutual encrypted information exchange.\r\nThe program ensures that only you and the chosen contacts can view this data.\r\n\r\nPlease click on \"Next\" to enter your own contact information.";
      lTextArray[28] = @"Imported";
      lTextArray[29] = "Please enter the password to decrypt the contact details.\r\nThe password was created by the contact owner.";
      lTextArray[30] = @"Please enter the password you used to create the backup.";
      lTextArray[31] = @"Delete";
      lTextArray[32] = @"An error has occurred";
      lTextArray[33] = @"Decrypt";
      lTextArray[34] = @"Select this as my contact";
      lTextArray[35] = @"Today";
      lTextArray[36] = @"Recipient";
      lTextArray[37] = @"Was encrypted";
      lTextArray[38] = @"Contact fields are empty";
      // Slot 39 here is worded differently from the pt table's slot 39, so a change meant for both
      // Portuguese tables has to be made in each.
      lTextArray[39] = @"Localização";
      lTextArray[40] = @"Sender";
      lTextArray[41] = @"Merge";
      lTextArray[42] = "Please enter a password to encrypt the backup.\r\nKeep this password safe.\r\nA later restoration is only possible with this password.";
      lTextArray[43] = @"Another person";
      lTextArray[44] = @"Last Name";
      lTextArray[45] = @"Created by";
      lTextArray[46] = "This is an invitation to encrypted or secure data exchange.\r\nPlease install the free software melveLia Ango:\r\n{0}\r\nAfter starting Ango, you will be prompted to import the attachment to this email.\r\nAfterwards you can already exchange documents.";
      lTextArray[47] = "Please enter a password to encrypt the contact details\r\nso that only the recipient of this password can use your contact details.";
      lTextArray[48] = @"Encrypted for an unknown contact";
      lTextArray[49] = @"Before you can start, a few more preparations are needed.";
      lTextArray[50] = @"Company";
      lTextArray[51] = @"Contact Type";
      lTextArray[52] = @"Defective Key";
      lTextArray[53] = @"Create a backup";
      lTextArray[54] = @"Damaged or incomplete file";
      lTextArray[55] = @"Allows editing the contact data";
      lTextArray[56] = @"Encrypted on";
      // Slot 57 holds the import label.
      lTextArray[57] = @"Importar";
      lTextArray[58] = @"Type";
      lTextArray[59] = @"That's Me!";
      lTextArray[60] = @"{0} ready entries, {1} issues";
      lTextArray[61] = @"Editar";
      lTextArray[62] = @"Save as File";
      lTextArray[63] = @"Is being processed";
      lTextArray[64] = @"Key already exists";
      lTextArray[65] = @"Incorrect Password";
      // Slot 66 holds the close label.
      lTextArray[66] = @"Fechar";
      lTextArray[67] = @"Status";
      lTextArray[68] = @"New Contact";
      lTextArray[69] = @"Edit Commands";
      lTextArray[70] = @"Import contact data from friends";
      lTextArray[71] = @"Import contact data from friends";
      lTextArray[72] = @"Preparing";
      lTextArray[73] = @"The easy and convenient way to encrypt and decrypt files!";
      lTextArray[74] = @"Exportar";
      lTextArray[75] = @"Send by Email";
      lTextArray[76] = @"Share your contact details with friends";
      lTextArray[77] = @"This is the password (it has already been copied to the clipboard)";
      lTextArray[78] = @"File Date";
      lTextArray[79] = @"Make a suggestion";
      lTextArray[80] = @"An identical root key already exists";
      lTextArray[81] = @"Do you really want to delete a root contact?";
      lTextArray[82] = "(1) Drop files here to encrypt or decrypt them.\r\n\r\n(2) Afterwards, these files can simply be dragged to other locations.";
      lTextArray[83] = @"Email";
      lTextArray[84] = @"Was decrypted";
      return lTextArray;
    }

    /// <summary>
    /// Placeholder table, used only when both language and country codes are empty. Each entry
    /// shows its own index between question marks, so any text taken from it reveals which slot it
    /// came from.
    /// </summary>
    private static string[] CreateTextArray_NULL() 
    {
      // Same size of 85 as the real tables.
      string[] lTextArray = new string[85];
      // The bound 85 must match the other tables' size; with a smaller bound the higher slots
      // would stay null.
      for (int i = 0; i < 85; i++)
      {
        // For i = 19 this yields '?19?'. The result holds no braces, so formatting it with
        // arguments leaves it unchanged, since string.Format ignores surplus arguments; a slot
        // that expects {0} therefore never throws here.
        lTextArray[i] = string.Format("?{0}?", i);
      }
      return lTextArray;
    }

    /// <summary>
    /// Single access point for the tables: every public getter reads one fixed index through this
    /// property, and those getters carry DebuggerStepThrough, so the debugger steps over them.
    /// </summary>
    private static string[] TextArray
    {
      get
      {
        // Lazy check: the first read builds the table, and later reads go straight to the return.
        if (mTextArray == null)
        {
          // Stores the builder's result so CreateTextArray runs once. Without this assignment
          // every getter call would repeat the language checks and rebuild all 85 strings.
          mTextArray = CreateTextArray();
        }
        // Returns the cached array itself; the getters only read single elements from it, so the
        // table stays as built.
        return mTextArray;
      }
    }
    /// <summary>
    /// Address Book
    /// </summary>
    public static string Standard_AddressBook_CD36B1035E67409EB7E591B6A72D727D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[0]; } }

    /// <summary>
    /// Please select who should receive your contact details.
    /// </summary>
    public static string Title_ChooseContacts_F81B07066EA74D6CAA3467812F4D537F { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[1]; } }

    /// <summary>
    /// Next »
    /// </summary>
    public static string Button_NavNext_A3BB3409A2574681AF259E0D63428757 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[2]; } }

    /// <summary>
    /// Contact
    /// </summary>
    public static string Title_Account_188A500991224294A94B93671C7E11E9 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[3]; } }

    /// <summary>
    /// Only with this password the recipient will be able to use your
    /// contact details.
    /// 
    /// Please make sure that you do not pass on this password directly
    /// with your contact details. Send the password with a separate email
    /// or even better by SMS, messenger or by phone.
    /// </summary>
    public static string Dialog_WizYourContactPassword_CE29070DD6554FEFBA0F7830AF471174 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[4]; } }

    /// <summary>
    /// Filter
    /// </summary>
    public static string Standard_Filter_8467DA1283FC4E38956CF9556FC86F6C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[5]; } }

    /// <summary>
    /// Created on
    /// </summary>
    public static string Title_CreatedOn_3813A41559D14838B4C9D7AA711B6B06 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[6]; } }

    /// <summary>
    /// My Address Book
    /// </summary>
    public static string Title_MyAddressBook_C5ECA01771404142A402DDE162CF9EF8 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[7]; } }

    /// <summary>
    /// Root Contact
    /// </summary>
    public static string Title_PrimaryAccount_A11D521ABC694EB1A42674B9A40EC611 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[8]; } }

    /// <summary>
    /// File Size
    /// </summary>
    public static string Standard_FileSize_2FDC5E1C646449B9A22B14D7AFDA22AA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[9]; } }

    /// <summary>
    /// Restore from a backup
    /// </summary>
    public static string Button_RestoreFromBackup_9AA2401D47054FAC9C8EEEFDB4D260E6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[10]; } }

    /// <summary>
    /// Please enter your contact details
    /// </summary>
    public static string Title_EnterYourContactData_B494531DD4A34EC5BF9EBC611EF53E99 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[11]; } }

    /// <summary>
    /// Friends need to import your contact details before
    /// they are able to send encrypted documents.
    /// </summary>
    public static string Title_WizExportDsc_A1832A2091224247B20919136B437CB4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[12]; } }

    /// <summary>
    /// First Name
    /// </summary>
    public static string Title_FirstName_EC7D8522E1A144BBAD69ED45EA985995 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[13]; } }

    /// <summary>
    /// Only after contact details have been imported,
    /// you can exchange encrypted documents with these people.
    /// </summary>
    public static string Title_OnlyAfterContactsAreImported_1680DE2330014A63BEDA24209F062CF6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[14]; } }

    /// <summary>
    /// If you would like to exchange encrypted data with further contacts, please click on the upgrade button to get information about further licenses.
    /// 
    /// Or simply let us assist you personally at service@support.example
    /// </summary>
    public static string Dialog_MaxContactUpg_F8F98B2837A947C6BDBDB18833A7663A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[15]; } }

    /// <summary>
    /// Do you really want to delete your main contact?
    /// 
    /// After that you do not have an own contact anymore.
    /// You will then not be able to decrypt older files anymore.
    /// </summary>
    public static string Dialog_AskDeleteRootAccount_EED41B2D0EF3454FB4C442F22FE3417B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[16]; } }

    /// <summary>
    /// Welcome!
    /// </summary>
    public static string Title_Welcome_B733022F6DD1459DBE0964C30EE6D9F6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[17]; } }

    /// <summary>
    /// Name
    /// </summary>
    public static string Status_Name_7422BD323035441BA283237680AD7490 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[18]; } }

    /// <summary>
    /// A maximum of {0} contact(s) can be managed with the current product license.
    /// </summary>
    public static string Dialog_MaxContactLimit_F71FC4334E4644F89B91AA5C4B572CCC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[19]; } }

    /// <summary>
    /// Drop received contacts here,
    /// to import them.
    /// </summary>
    public static string Title_DropContactsHere_4571DC3F963040C8B653FD15516F2801 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[20]; } }

    /// <summary>
    /// My contact details
    /// </summary>
    public static string Title_MyContactDetails_E4A65D40B9644657A6C038DD4E61427F { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[21]; } }

    /// <summary>
    /// Please choose a sending method
    /// </summary>
    public static string Title_ChooseSendingMethod_470880491E6343E1B663FE55A139C199 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[22]; } }

    /// <summary>
    /// Export contact data
    /// </summary>
    public static string Title_ExportAccountData_F6797B4CAD8443BA9CF223E02955BD50 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[23]; } }

    /// <summary>
    /// Password
    /// </summary>
    public static string Standard_Password_35DE914E45E8420E8F89FE6FBD4EFA5E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[24]; } }

    /// <summary>
    /// Invitation to encrypted data exchange
    /// </summary>
    public static string Title_Invitation_903C60527D97402D954B796AAB2F7FE9 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[25]; } }

    /// <summary>
    /// Encryption ensures that only a specific person
    /// can open the file.
    /// 
    /// Select recipient.
    /// </summary>
    public static string Title_SelectRecipientForEncryption_FF370A5A74DE4F1EB23E1D93D7E5DA16 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[26]; } }

    /// <summary>
    /// To exchange encrypted data with other contacts, only a few preparations are necessary.
    /// 
    /// First, we help you to send your contact details to your desired partner contacts.
    /// This will start the process for mutual encrypted information exchange.
    /// The program ensures that only you and the chosen contacts can view this data.
    /// 
    /// Please click on "Next" to enter your own contact information.
    /// </summary>
    public static string Dialog_WizWelcome_B458EC5A8321494E9701C1B318E7040B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[27]; } }

    /// <summary>
    /// Imported
    /// </summary>
    public static string Title_ImportedAccount_9986DB663D074CE4AAA8F138C8A79B55 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[28]; } }

    /// <summary>
    /// Please enter the password to decrypt the contact details.
    /// The password was created by the contact owner.
    /// </summary>
    public static string Dialog_EnterContactPassword_25D579684A464C1884578C69BC493139 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[29]; } }

    /// <summary>
    /// Please enter the password you used to create the backup.
    /// </summary>
    public static string Dialog_EnterBackupPassword_DE94CC68DC58418697FA51253D49318B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[30]; } }

    /// <summary>
    /// Delete
    /// </summary>
    public static string Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[31]; } }

    /// <summary>
    /// An error has occurred
    /// </summary>
    public static string Title_JobStatFailed_97D9F16B703B4788889577160C79338D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[32]; } }

    /// <summary>
    /// Decrypt
    /// </summary>
    public static string Standard_Decrypt_CE7C106DC7134EBAB429A352E707F087 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[33]; } }

    /// <summary>
    /// Select this as my contact
    /// </summary>
    public static string Tooltips_ThatIsMe_F890FE6F6FF24F168D44870D51CB2701 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[34]; } }

    /// <summary>
    /// Today
    /// </summary>
    public static string Title_Today_BC05A575A55945EA9DD4025BE1AC2854 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[35]; } }

    /// <summary>
    /// Recipient
    /// </summary>
    public static string Standard_Recipient_35505B7737264C9AA44B9A7B07916406 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[36]; } }

    /// <summary>
    /// Was encrypted
    /// </summary>
    public static string Title_JobStatEncrypted_EA4F0D7BC2264F039E9D13C8951121F3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[37]; } }

    /// <summary>
    /// Contact fields are empty
    /// </summary>
    public static string Title_EmptyAccountFields_4663737EE8974589BA809FEA5C1C76F7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[38]; } }

    /// <summary>
    /// Path
    /// </summary>
    public static string Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[39]; } }

    /// <summary>
    /// Sender
    /// </summary>
    public static string Standard_Sender_25FC6F8CE60749A8AD89DA162804FBEA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[40]; } }

    /// <summary>
    /// Merge
    /// </summary>
    public static string Standard_Merge_65469F8D689C45D1B991B200C5839A34 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[41]; } }

    /// <summary>
    /// Please enter a password to encrypt the backup.
    /// Keep this password safe.
    /// A later restoration is only possible with this password.
    /// </summary>
    public static string Title_EnterCreateBackupPassword_57AB6E90135E4358BD1941883CBE542C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[42]; } }

    /// <summary>
    /// Another person
    /// </summary>
    public static string Checkbox_Another_EC67C690219D41DDAFF1A9020BD72E92 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[43]; } }

    /// <summary>
    /// Last Name
    /// </summary>
    public static string Title_LastName_7544E2907C3847CBA05D820AD7D910CF { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[44]; } }

    /// <summary>
    /// Created by
    /// </summary>
    public static string Title_CreatedBy_DE993194E26242E597C87D83F726F56C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[45]; } }

    /// <summary>
    /// This is an invitation to encrypted or secure data exchange.
    /// Please install the free software melveLia Ango:
    /// {0}
    /// After starting Ango, you will be prompted to import the attachment to this email.
    /// Afterwards you can already exchange documents.
    /// </summary>
    public static string Dialog_InviteEmailBody_AE91DA98171F49B59F0A402417B5A5EC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[46]; } }

    /// <summary>
    /// Please enter a password to encrypt the contact details
    /// so that only the recipient of this password can use your contact details.
    /// </summary>
    public static string Title_EnterExportContactPassword_93D0EB9CF5DB44ACA7002616431F0A19 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[47]; } }

    /// <summary>
    /// Encrypted for an unknown contact
    /// </summary>
    public static string Status_EncryptedUnknownContact_41CBAB9D9F2A473E8920FBEE25AA7E2D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[48]; } }

    /// <summary>
    /// Before you can start, a few more preparations are needed.
    /// </summary>
    public static string Title_BeforeYouCanStart_57AEDA9FAC784E5FB3129F0AE4281B40 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[49]; } }

    /// <summary>
    /// Company
    /// </summary>
    public static string Title_Company_844374A1A0D54078AB8DD8D5870D46E2 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[50]; } }

    /// <summary>
    /// Contact Type
    /// </summary>
    public static string Title_AccountType_06D533A44E0C4646B12DDB2EDC6F5906 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[51]; } }

    /// <summary>
    /// Defective Key
    /// </summary>
    public static string Title_DefectiveKey_3AD930A6E93F48FDAD5364C80F8D6698 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[52]; } }

    /// <summary>
    /// Create a backup
    /// </summary>
    public static string Button_CreateBackup_5C6A14A817654D53B4B35CFBE7382E6F { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[53]; } }

    /// <summary>
    /// Damaged or incomplete file
    /// </summary>
    public static string Status_DamagedFile_37A4B4A81E4C431B9E466D68BA530B62 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[54]; } }

    /// <summary>
    /// Allows editing the contact data
    /// </summary>
    public static string Tooltips_EditAccountData_7C7335AD928748589F4BC0A6C6B2EA99 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[55]; } }

    /// <summary>
    /// Encrypted on
    /// </summary>
    public static string Title_EncryptedOn_075471ADC92640BC8563016BA375FB49 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[56]; } }

    /// <summary>
    /// Import
    /// </summary>
    public static string Button_Import_57387BADF2DD4596BE871E4055A315D4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[57]; } }

    /// <summary>
    /// Type
    /// </summary>
    public static string Standard_Type_8D52EAAE01804AA8851008BD36274508 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[58]; } }

    /// <summary>
    /// That's Me!
    /// </summary>
    public static string Button_ThatIsMe_69399AB02E2B4C53AF065A81212BCA38 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[59]; } }

    /// <summary>
    /// {0} ready entries, {1} issues
    /// </summary>
    public static string Title_ImportStatus_A0694CB2EA02436288E8476FC8528BC5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[60]; } }

    /// <summary>
    /// Edit
    /// </summary>
    public static string Button_Edit_3A3E98B6035F4DB5BD6BEE317044D685 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[61]; } }

    /// <summary>
    /// Save as File
    /// </summary>
    public static string Button_SaveFile_5175E7BA5BA64329AB7216432126B770 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[62]; } }

    /// <summary>
    /// Is being processed
    /// </summary>
    public static string Title_JobStatRunning_23D861BE3602489094118E39376EDFDB { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[63]; } }

    /// <summary>
    /// Key already exists
    /// </summary>
    public static string Title_KeyAlreadyExists_53A783C082CA4B038349E61E02E7BF33 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[64]; } }

    /// <summary>
    /// Incorrect Password
    /// </summary>
    public static string Status_IncorrectPassword_A06835C2E5B840418513DD818B08A0A4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[65]; } }

    /// <summary>
    /// Close
    /// </summary>
    public static string Button_Close_A6147AC3B6234B66BF0F35F26B0AB304 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[66]; } }

    /// <summary>
    /// Status
    /// </summary>
    public static string Title_Status_F79E8EC3B3EC4077BD9C4EEDD25C2D31 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[67]; } }

    /// <summary>
    /// New Contact
    /// </summary>
    public static string Button_NewAccount_65C9C8CCF2694381AFA69B5DC3DBAD08 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[68]; } }

    /// <summary>
    /// Edit Commands
    /// </summary>
    public static string Tooltips_Commands_2E6815CD15734D15AC38868143ED51F2 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[69]; } }

    /// <summary>
    /// Import contact data from friends
    /// </summary>
    public static string Title_ImportContactData_EDAEACD1FD604E91A5F7A7995F625C90 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[70]; } }

    /// <summary>
    /// Import contact data from friends
    /// </summary>
    public static string Title_ImportAccountData_E6E283DEEFE84108A069FC3E79F1CB24 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[71]; } }

    /// <summary>
    /// Preparing
    /// </summary>
    public static string Title_Preparing_5CBEF7E02D904151B87C8D231DB2D451 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[72]; } }

    /// <summary>
    /// The easy and convenient way to encrypt and decrypt files!
    /// </summary>
    public static string Title_WelcomeHeader_505350E32D3A4C8B97B22050B5123157 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[73]; } }

    /// <summary>
    /// Export
    /// </summary>
    public static string Button_Export_6E4052E756AA415390AE1AF55B51C69B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[74]; } }

    /// <summary>
    /// Send by Email
    /// </summary>
    public static string Button_SendByEmail_A4BEDAE82C6B441D8038C3A18E57156B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[75]; } }

    /// <summary>
    /// Share your contact details with friends
    /// </summary>
    public static string Title_ShareYourContactWithFriends_BFACB1EA817546E689387CC3C51D8508 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[76]; } }

    /// <summary>
    /// This is the password (it has already been copied to the clipboard)
    /// </summary>
    public static string Title_YourContactPassword_E3373EEB75304CFBBA4AEDF2FC7DC2AF { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[77]; } }

    /// <summary>
    /// File Date
    /// </summary>
    public static string Standard_FileDate_34BA5FF2A5F9438BA9F263A6F799E47B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[78]; } }

    /// <summary>
    /// Make a suggestion
    /// </summary>
    public static string Tooltips_MakeASuggestion_652703F37AAF4EDDAB506D1FE82F9BFF { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[79]; } }

    /// <summary>
    /// An identical root key already exists
    /// </summary>
    public static string Title_RootKeyAlreadyExists_DDFF78F5782A49A4AC7DFC7D632827E3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[80]; } }

    /// <summary>
    /// Do you really want to delete a root contact?
    /// </summary>
    public static string Dialog_AskDeletePrimaryAccount_17E5BDF505DB4F50AEEAF808D9B13B77 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[81]; } }

    /// <summary>
    /// (1) Drop files here to encrypt or decrypt them.
    /// 
    /// (2) Afterwards, these files can simply be dragged to other locations.
    /// </summary>
    public static string Title_Welcome_B63623F82F75466B8879634A857D64A5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[82]; } }

    /// <summary>
    /// Email
    /// </summary>
    public static string Title_EmailAddr_824073FAC3774B72B54763373133FAB3 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[83]; } }

    /// <summary>
    /// Was decrypted
    /// </summary>
    public static string Title_JobStatDecrypted_FD1420FF37644F70BDB0422C3796B5F8 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[84]; } }

  }

}
