/*
 * Builds one fixed-order table of 63 interface strings for the system's language and serves each
 * entry through its own static read-only property. The first read of any property goes through the
 * private TextArray getter, which calls CreateTextArray once and caches the result in mTextArray;
 * every later read indexes that cached array. CreateTextArray tests the combined
 * language-and-country code first, then the language code alone, and calls one table builder per
 * language. It falls back to English for unknown languages and to the numbered "?n?" table when
 * both codes are empty. Every builder must return its strings in the same slot order, because each
 * property reads a hard-coded index.
 */
using System;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Static class with no instances. Its only state is the one cached table, and callers see only
	/// the public string properties, each returning one slot of that table. Nothing here lets a
	/// caller pick or switch the language; the choice comes entirely from the two codes
	/// CreateTextArray reads on first use. A new text needs a slot appended to every builder, a
	/// matching count in CreateTextArray_NULL and a getter reading the new index.
	/// </summary>
	public static class Localize
	{
		/// <summary>
		/// Cached table for the whole process. It stays null until the first property read; then
		/// the TextArray getter assigns it once. No other code in the class writes it, so the
		/// language chosen at that moment holds until the process ends, even if the system language
		/// changes later. All 63 public properties index into this same array, so the array must
		/// always have at least 63 entries.
		/// </summary>
		private static string[] mTextArray;

		/// <summary>
		/// Picks the table builder from the system language. The four combined language-and-country
		/// keys are tried first, then the language code alone, and the first match returns at once.
		/// Order matters: the zhtw and ptbr tests must come before the plain zh and pt tests, or
		/// those locales would get the other Chinese or Portuguese table. Each call builds a fresh
		/// array; its only caller, the TextArray getter, caches the result, so this normally runs
		/// once per process.
		/// </summary>
		private static string[] CreateTextArray()
		{
			// The language code is compared on its own further down and also forms the first half
			// of the combined key. If it is null, the static string.Equals overload used here
			// returns false instead of throwing. A null code therefore falls through every
			// language test and ends at the empty check or the English fallback.
			string twolanguagename = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
			// The country code is used only inside the combined key and never selects a table by
			// itself. For example, language "de" with country "AT" makes "deAT", which matches no
			// combined key, so the German table is chosen by the language test alone.
			string twoCountryName = melveLia.pSystemClr.Localize.TwoLetterCountryName;

			// String concatenation treats a null operand as empty and never yields null, so the
			// key is empty only when both codes are missing or empty. Examples: "pt" + "BR" gives
			// "ptBR"; "zh" + "TW" gives "zhTW"; null + "DE" gives "DE", which is not empty,
			// matches nothing and ends in the English fallback.
			string fourLetterString = twolanguagename + twoCountryName;
			// Combined keys are compared with InvariantCultureIgnoreCase, so "zhCN", "ZHCN" and
			// "zhcn" all match, and the result does not depend on the current culture's casing
			// rules. A zh/CN system would also reach the simplified table through the plain zh
			// test below; testing it here only returns earlier with the same table.
			if (string.Equals(fourLetterString, "zhcn", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();

			// Must stay before the plain zh test, or "zhTW" would fall through to that test and
			// get the simplified table. Here it gets the traditional table, whose strings use
			// forms such as "視訊" at slot 17 where the simplified table has "视频".
			if (string.Equals(fourLetterString, "zhtw", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhtw();

			// Returns the same table as the plain ko test below, so every Korean locale ends in
			// CreateTextArray_kokr whatever its country. This check only skips the remaining
			// comparisons for the most common combination.
			if (string.Equals(fourLetterString, "kokr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();

			// Must stay before the plain pt test. Only "ptBR" gets this table; any other
			// Portuguese locale, such as "ptPT", skips it and reaches CreateTextArray_pt. The two
			// tables differ in wording, for example "Redefinir" against "Repor" at slot 57 and
			// "arquivo" against "Ficheiro" at slot 5.
			if (string.Equals(fourLetterString, "ptbr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ptbr();

			// From here on only the language code counts and the country is ignored, so "enUS",
			// "enGB" and "en" with no country all pick English. Because English is also the final
			// fallback, this test does not change the outcome for English; it only ends the chain
			// before the other comparisons.
			if (string.Equals(twolanguagename, "en", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_en();

			// Any German locale, such as "deDE", "deAT" or "deCH", lands here, since no combined
			// key starts with "de".
			if (string.Equals(twolanguagename, "de", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_de();

			// Every Spanish locale takes this one table whatever its country; "esES" and "esMX"
			// both reach it through the language code alone.
			if (string.Equals(twolanguagename, "es", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_es();

			// Dutch is matched by language only, so "nlNL" and "nlBE" share the table built by
			// CreateTextArray_nl.
			if (string.Equals(twolanguagename, "nl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_nl();

			// Polish is matched by language only. Its table differs from the others in short texts
			// too, such as slot 8, which reads "k/s".
			if (string.Equals(twolanguagename, "pl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pl();

			// French locales such as "frFR", "frBE" and "frCA" all pick this table; the country
			// part is never looked at for French.
			if (string.Equals(twolanguagename, "fr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_fr();

			// The culture-independent ignore-case comparison matters for this code because it
			// contains the letter i: an upper-case "IT" still equals "it" here whatever casing
			// rules the current culture uses.
			if (string.Equals(twolanguagename, "it", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_it();

			// Reached by every Portuguese locale except the one taken by the ptbr key above, for
			// example "ptPT", "ptAO", or "pt" with an empty country, since in that last case the
			// combined key is just "pt".
			if (string.Equals(twolanguagename, "pt", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pt();

			// Japanese is matched by language only, so "ja" with any country code, or none,
			// selects the table built by CreateTextArray_ja.
			if (string.Equals(twolanguagename, "ja", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ja();

			// Catches Chinese locales not taken by the two combined keys, for example "zhHK" or
			// "zhSG", and also "zh" with a null or empty country. All of them get the simplified
			// table, the same one the zhcn key returns.
			if (string.Equals(twolanguagename, "zh", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();

			// Catches Korean locales whose country part is not KR, and "ko" with no country, and
			// maps them to the same table as the kokr key.
			if (string.Equals(twolanguagename, "ko", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();

			// Only the language code ru selects CreateTextArray_ru, compared without regard to
			// case or country. Like every other builder it must return the full 63-slot layout,
			// because the properties index it the same way.
			if (string.Equals(twolanguagename, "ru", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ru();

			// Reached only after every language test has failed. Since the concatenation never
			// yields null, this is true only when both codes were null or empty. The numbered
			// table then shows "?n?" texts that point at the requested slot, instead of English.
			if (string.IsNullOrEmpty(fourLetterString))
				return CreateTextArray_NULL();

			// Any other non-empty key falls back to English: "svSE" and "trTR" match no test
			// above, and a country-only key such as "DE" also ends here because it is not empty.
			return CreateTextArray_en();
		}

		/// <summary>
		/// English table. Its slot order defines the layout every other builder and the numbered
		/// table must follow. Slot n here and slot n in, say, the German table must carry the same
		/// message, since property n reads slot n from whichever table was chosen.
		/// </summary>
		private static string[] CreateTextArray_en()
		{
			// Returns a new array on each call, with 63 entries at slots 0 to 62. Texts containing
			// "\r\n" keep their line breaks inside the string, such as the two-line decode error
			// at slot 0 and the blank line after the question at slot 7. Slots 27 and 32 both read
			// "Medium" here but stay separate, because other tables word them differently.
			return new string[]
			{
				/*    0 */ "Media couldn't decode.\r\nUnsupported Video/Audio Format.",                                                            // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                          // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                            // Standard__Comment"
				/*    3 */ "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",              // Dialog__CodecsNotInstalled"
				/*    4 */ "The file path does not exist or the directory is protected.",                                                         // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "No file or folder found.",                                                                                            // Dialog__FileNotFound"
				/*    6 */ "Sec.",                                                                                                               // Unit__ShortSeconds"
				/*    7 */ "Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                                // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                       // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                       // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                     // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                   // Button__EnableKeyframes"
				/*   15 */ "Error",                                                                                                              // Title__Error"
				/*   16 */ "Lower Field First",                                                                                                  // Status__BottomFieldFirst"
				/*   17 */ "Video",                                                                                                              // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                     // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                          // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                   // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                    // Button__RemoveKeyframe
				/*   22 */ "to",                                                                                                                 // Status__RangeTo
				/*   23 */ "Range",                                                                                                              // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                  // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                       // Button__RenameMedia"
				/*   26 */ "High",                                                                                                               // ListOption__High"
				/*   27 */ "Medium",                                                                                                             // ListOption__Medium"
				/*   28 */ "Low",                                                                                                                // ListOption__Low"
				/*   29 */ "Strong",                                                                                                             // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                              // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                         // Standard__Left_Right"
				/*   32 */ "Medium",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "The file already exists, do you want to overwrite?",                                                                 // Dialog__OverwriteFile"
				/*   34 */ "Information",                                                                                                        // Title__Information"
				/*   35 */ "Export Media",                                                                                                       // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                 // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                      // Button__AddKeyframes"
				/*   38 */ "Upper Field First",                                                                                                  // Status__TopFieldFirst"
				/*   39 */ "Progressive",                                                                                                        // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                     // Standard__RecordingDate"
				/*   41 */ "Name",                                                                                                               // Standard__Name"
				/*   42 */ "User",                                                                                                               // Standard__User"
				/*   43 */ "The selected export drive is not present or protected.",                                                             // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Remove Fisheye",                                                                                                     // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                       // Button__ApplyPreset"
				/*   46 */ "Duration",                                                                                                           // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                         // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                   // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                  // Standard__StartApplication
				/*   50 */ "Reorder media",                                                                                                      // Button__OrderMedia
				/*   51 */ "Open dialog window",                                                                                                 // Standard__OpenDialog
				/*   52 */ "Disable",                                                                                                            // Standard__Disable
				/*   53 */ "Close dialog window",                                                                                                // Standard__CloseDialog
				/*   54 */ "Please close and restart the application\r\nafter the codecs have been installed.",                                  // Dialog__RestartApp
				/*   55 */ "Import Media",                                                                                                       // Button__ImportMedia
				/*   56 */ "Computer",                                                                                                           // Standard__Computer
				/*   57 */ "Reset",                                                                                                              // Button__Reset
				/*   58 */ "Audio",                                                                                                              // Standard__Audio
				/*   59 */ "Camera Optics",                                                                                                      // Standard__CaptureOptics
				/*   60 */ "Enabled",                                                                                                            // Standard__Enabled
				/*   61 */ "Version",                                                                                                            // Standard__Version
				/*   62 */ "Please close all other programs and try again.",                                                                     // Dialog__ClosePrgsAndTryAgain"
			};
		}
		
		/// <summary>
		/// German table, chosen for any locale whose language code is de. Slots 27 and 32 both read
		/// "Mittel" here, yet they stay separate slots because other tables, such as the Spanish
		/// and Polish ones, use different forms for them; merging them would break those tables.
		/// </summary>
		private static string[] CreateTextArray_de()
		{
			// Same 63-slot order as the English table. Some messages place the line break
			// differently from English: slot 54 breaks after the comma of its leading clause,
			// where English breaks after "application". Slot 16 reads "Unteres Halbbild zuerst"
			// where English has "Lower Field First".
			return new string[]
			{
				/*    0 */ "Medium konnten nicht decodieren werden.\r\nVideo/Audio - Format wird nicht unterstützt.",                                                   // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Sphärisch",                                                                                                                                 // Standard__Spherical"
				/*    2 */ "Kommentar",                                                                                                                                 // Standard__Comment"
				/*    3 */ "Notwendiger Audio/Video Codec ist nicht installiert.\r\nBitte OK klicken, um das empfohlene Codec-Paket zu installieren.",                                     // Dialog__CodecsNotInstalled"
				/*    4 */ "Der Dateipfad existiert nicht oder das Verzeichnis ist geschützt.",                                                                                // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Keine Datei oder kein Ordner gefunden.",                                                                                                   // Dialog__FileNotFound"
				/*    6 */ "Sek.",                                                                                                                                      // Unit__ShortSeconds"
				/*    7 */ "Einzelbilder als Sequenz laden?\r\n\r\nDadurch können Einzelbildaufnahmen als Video bearbeitet werden.\r\nAbhängig von der Anzahl der geladenen Bilder sind auch Zeitraffereffekte möglich.", // Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                                                       // Unit__ShortFps"
				/*    9 */ "Keyframe hinzufügen",                                                                                                              // Button__AddKeyframe"
				/*   10 */ "Auswerten",                                                                                                                             // Button__Eval"
				/*   11 */ "Zoom",                                                                                                                                     // Standard__Zoom"
				/*   12 */ "Medium entfernen",                                                                                                                        // Button__RemoveMedia"
				/*   13 */ "Bildschnappschuss",                                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Keyframes aktivieren",                                                                                                                      // Button__EnableKeyframes"
				/*   15 */ "Fehler",                                                                                                                                    // Title__Error"
				/*   16 */ "Unteres Halbbild zuerst",                                                                                                                        // Status__BottomFieldFirst"
				/*   17 */ "Video",                                                                                                                                     // Title__Video"
				/*   18 */ "Farbverbesserung",                                                                                                                           // Button__ColorEnhancer"
				/*   19 */ "Medium hinzufügen",                                                                                                                         // Button__AddMedia
				/*   20 */ "Keyframes entfernen",                                                                                                                      // Button__RemoveKeyframes
				/*   21 */ "Keyframe entfernen",                                                                                                                       // Button__RemoveKeyframe
				/*   22 */ "bis",                                                                                                                                      // Status__RangeTo
				/*   23 */ "Bereich",                                                                                                                                  // Status__Range"
				/*   24 */ "Keyframes deaktivieren",                                                                                                                     // Button__DisableKeyframes"
				/*   25 */ "Medium umbenennen",                                                                                                                          // Button__RenameMedia"
				/*   26 */ "Hoch",                                                                                                                                      // ListOption__High"
				/*   27 */ "Mittel",                                                                                                                                    // ListOption__Medium"
				/*   28 */ "Niedrig",                                                                                                                                     // ListOption__Low"
				/*   29 */ "Stark",                                                                                                                                     // ListOption__LevelStrong"
				/*   30 */ "Video-Trimmung ändern",                                                                                                            // Standard__ChangeTrimming"
				/*   31 */ "Links/Rechts",                                                                                                                               // Standard__Left_Right"
				/*   32 */ "Mittel",                                                                                                                                    // ListOption__LevelMedium"
				/*   33 */ "Die Datei existiert bereits, möchten Sie die Datei ersetzen?",                                                                                          // Dialog__OverwriteFile"
				/*   34 */ "Information",                                                                                                                              // Title__Information"
				/*   35 */ "Medien exportieren",                                                                                                                          // Button__ExportMedia"
				/*   36 */ "Zeitverschiebung ändern",                                                                                                              // Standard__ChangeTimeOffset"
				/*   37 */ "Keyframes hinzufügen",                                                                                                                    // Button__AddKeyframes"
				/*   38 */ "Oberes Halbbild zuerst",                                                                                                                      // Status__TopFieldFirst"
				/*   39 */ "Progressiv",                                                                                                                                // Status__ProgressiveVideo"
				/*   40 */ "Aufnahmedatum",                                                                                                                    // Standard__RecordingDate"
				/*   41 */ "Name",                                                                                                                                      // Standard__Name"
				/*   42 */ "Nutzer",                                                                                                                                    // Standard__User"
				/*   43 */ "Das gewählte Export-Laufwerk ist nicht vorhanden oder geschützt.",                                                                                         // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Fischauge entfernen",                                                                                                             // Button__Defish"
				/*   45 */ "Vorlage anwenden",                                                                                                                           // Button__ApplyPreset"
				/*   46 */ "Laufzeit",                                                                                                               // Status__Duration"
				/*   47 */ "Oben/Unten",                                                                                                                                 // Standard__Top_Bottom"
				/*   48 */ "Dateiname ändern",                                                                                                                          // Standard__ChangeFileName"
				/*   49 */ "Anwendung starten",                                                                                                                       // Standard__StartApplication"
				/*   50 */ "Medien neu ordnen",                                                                                                               // Button__OrderMedia"
				/*   51 */ "Dialogfenster öffnen",                                                                                                                 // Standard__OpenDialog"
				/*   52 */ "Deaktivieren",                                                                                                                               // Standard__Disable
				/*   53 */ "Dialogfenster schließen",                                                                                                              // Standard__CloseDialog"
				/*   54 */ "Nachdem die Codecs installiert wurden,\r\nbitte die Anwendung beenden und neustarten.",          // Dialog__RestartApp"
				/*   55 */ "Medien importieren",                                                                                                              // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                                            // Standard__Computer"
				/*   57 */ "Zurücksetzen",                                                                                                                               // Button__Reset"
				/*   58 */ "Audio",                                                                                                                                     // Standard__Audio"
				/*   59 */ "Kameraoptik",                                                                                                // Standard__CaptureOptics"
				/*   60 */ "Aktiv",                                                                                                                              // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                                   // Standard__Version"
				/*   62 */ "Bitte schließen sie alle anderen Programme und versuchen es erneut.",                                                               // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Spanish table for any es locale. It shows why slots with the same English text stay
		/// apart: slot 27 is "Media" and slot 32 is "Medio", so one shared slot could not serve
		/// both.
		/// </summary>
		private static string[] CreateTextArray_es()
		{
			// Same slot order as the English table; slot 22 holds "a" and slot 6 "Seg.". As in
			// every table, the short words carry no leading or trailing spaces of their own.
			return new string[]
			{
				/*    0 */ "No se pudo decodificar el vídeo.\r\nFormato de audio/vídeo no compatible.",                                                             // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                               // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                                 // Standard__Comment"
				/*    3 */ "El códec de audio/vídeo requerido no está instalado.\r\nPor favor, haga clic en OK para instalar el paquete de códec recomendado.",                              // Dialog__CodecsNotInstalled"
				/*    4 */ "La ruta del archivo no existe o el directorio está protegido.",                                                              // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "No se ha encontrado ningún archivo o carpeta.",                                                                                         // Dialog__FileNotFound"
				/*    6 */ "Seg.",                                                                                                                  // Unit__ShortSeconds"
				/*    7 */ "¿Desea cargar imágenes únicas como secuencia?\r\n\r\nEsto permite procesar varias imágenes individuales en formato de video.\r\nEn función del número de imágenes a cargar, pueden variar los resultados de lapso de tiempo.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                                 // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                             // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                               // Button__Eval"
				/*   11 */ "Zoom",                                                                                                                   // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                             // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                           // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                            // Button__EnableKeyframes"
				/*   15 */ "Error",                                                                                                                  // Title__Error"
				/*   16 */ "Campo inferior primero",                                                                                                               // Status__BottomFieldFirst"
				/*   17 */ "Vídeo",                                                                                                                    // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                         // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                              // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                            // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                             // Button__RemoveKeyframe
				/*   22 */ "a",                                                                                                                // Status__RangeTo
				/*   23 */ "Intervalo",                                                                                                                 // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                           // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                             // Button__RenameMedia"
				/*   26 */ "Alta",                                                                                                                      // ListOption__High"
				/*   27 */ "Media",                                                                                                                    // ListOption__Medium"
				/*   28 */ "Baja",                                                                                                                      // ListOption__Low"
				/*   29 */ "Intenso",                                                                                                                   // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                               // Standard__Left_Right"
				/*   32 */ "Medio",                                                                                                                      // ListOption__LevelMedium"
				/*   33 */ "¿El archivo ya existe, desea sobrescribirlo?",                                                                                                   // Dialog__OverwriteFile"
				/*   34 */ "Información",                                                                                                              // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                       // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                            // Button__AddKeyframes"
				/*   38 */ "Campo superior primero",                                                                                                                // Status__TopFieldFirst"
				/*   39 */ "Progresivo",                                                                                                             // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                           // Standard__RecordingDate"
				/*   41 */ "Nombre",                                                                                                                    // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "La unidad de exportación seleccionada no ha sido localizada o está protegida.",                                                                        // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Quitar ojo de pez",                                                                                                            // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                             // Button__ApplyPreset"
				/*   46 */ "Duración",                                                                                                                    // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                               // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                           // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                          // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                          // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                         // Standard__OpenDialog"
				/*   52 */ "Desactivar",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                        // Standard__CloseDialog"
				/*   54 */ "Por favor, cierre y reinicie la aplicación\r\ndespués de haber instalado los códecs.",    // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                             // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                             // Standard__Computer"
				/*   57 */ "Restablecer",                                                                                                            // Button__Reset"
				/*   58 */ "Audio",                                                                                                                    // Standard__Audio"
				/*   59 */ "Óptica de la cámara",                                                                                      // Standard__CaptureOptics"
				/*   60 */ "Activado",                                                                                                              // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "Cierre todos los demás programas y vuelva a intentarlo.",                                                                      // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Dutch table for any nl locale. Slot 27 reads "Midden" while slot 32 reads "Medium",
		/// another case where the two English "Medium" slots must stay distinct.
		/// </summary>
		private static string[] CreateTextArray_nl()
		{
			// Returns 63 entries in the shared order; for instance slot 15 is "Fout", slot 22
			// "tot" and slot 23 "Bereik".
			return new string[]
			{
				/*    0 */ "Media kon niet decoderen.\r\nNiet-ondersteunend video/audioformaat.",                                                                    // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "Vereiste audio/videocodec is niet geïnstalleerd\r\nKlik op OK om het aanbevolen codecpakket te installeren.",                            // Dialog__CodecsNotInstalled"
				/*    4 */ "Het bestandspad bestaat niet of de directory is beveiligd.",                                                          // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Geen file of geen directory gevonden.",                                                                                        // Dialog__FileNotFound"
				/*    6 */ "Sec.",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "Enkele afbeeldingen na elkaar laden?\r\n\r\nHierdoor kunt u enkele afbeeldingen als video verwerken.\r\nAfhankelijk van het aantal afbeeldingen is ook intervalopname mogelijk.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "Fout",                                                                                                              // Title__Error"
				/*   16 */ "Onderste veld eerst",                                                                                                          // Status__BottomFieldFirst"
				/*   17 */ "Video",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "tot",                                                                                                              // Status__RangeTo
				/*   23 */ "Bereik",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "Hoog",                                                                                                                 // ListOption__High"
				/*   27 */ "Midden",                                                                                                               // ListOption__Medium"
				/*   28 */ "Laag",                                                                                                                  // ListOption__Low"
				/*   29 */ "Sterk",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                    // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                             // Standard__Left_Right"
				/*   32 */ "Medium",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "Het bestand bestaat al. Wilt u het overschrijven?",                                                                                      // Dialog__OverwriteFile"
				/*   34 */ "Informatie",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                   // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "Bovenste veld eerst",                                                                                                          // Status__TopFieldFirst"
				/*   39 */ "Progressief",                                                                                                            // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                 // Standard__RecordingDate"
				/*   41 */ "Naam",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "Het geselecteerde exportstation is niet aanwezig of is beveiligd.",                                                                    // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Visoog verwijderen",                                                                                // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                         // Button__ApplyPreset"
				/*   46 */ "Duur",                                                                                               // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                  // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                      // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                     // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                    // Standard__OpenDialog"
				/*   52 */ "Uitschakelen",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                     // Standard__CloseDialog"
				/*   54 */ "Sluit en herstart de applicatie\r\nna het installeren van de codecs.",                                                    // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                            // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                          // Standard__Computer"
				/*   57 */ "Herstellen",                                                                                                              // Button__Reset"
				/*   58 */ "Audio",                                                                                                                   // Standard__Audio"
				/*   59 */ "Cameralenzen",                                                                                                                        // Standard__CaptureOptics"
				/*   60 */ "Ingeschakeld",                                                                                                           // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "Sluit alle andere programma's en probeer het opnieuw.",                                                                            // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Polish table for any pl locale. Its text at slot 8 is "k/s" rather than "f/s", and slots
		/// 27 and 32 differ in form, "średnia" against "Średni".
		/// </summary>
		private static string[] CreateTextArray_pl()
		{
			// Same 63-slot layout. The decode error at slot 0 and the codec message at slot 3 each
			// keep one "\r\n", so they split into two lines just as the English ones do.
			return new string[]
			{
				/*    0 */ "Nie udało się rozszyfrować mediów.\r\nNieobsługiwany format video/audio.",                                                                    // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "Wymagany kodek audio/video nie jest zainstalowany.\r\nNaciśnij OK, aby zainstalować wymagany pakiet kodeków.",                            // Dialog__CodecsNotInstalled"
				/*    4 */ "Ścieżka do pliku nie istnieje lub katalog jest chroniony.",                                                           // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Nie znaleziono pliku lub folderu.",                                                                                             // Dialog__FileNotFound"
				/*    6 */ "Sek.",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "Załadować pojedyncze obrazy w sekwencji?\r\n\r\nDzięki temu można przetwarzać pojedyncze obrazy jako wideo.\r\nW zależności od liczby obrazów można także uzyskać efekty poklatkowe.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "k/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Przybliżenie",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "Błąd",                                                                                                              // Title__Error"
				/*   16 */ "Dolne pole najpierw",                                                                                                         // Status__BottomFieldFirst"
				/*   17 */ "Video",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "do",                                                                                                              // Status__RangeTo
				/*   23 */ "Zasięg",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "Wysoka",                                                                                                                 // ListOption__High"
				/*   27 */ "średnia",                                                                                                                // ListOption__Medium"
				/*   28 */ "niska",                                                                                                              // ListOption__Low"
				/*   29 */ "Mocny",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                       // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                              // Standard__Left_Right"
				/*   32 */ "Średni",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "Plik już istnieje, chcesz go nadpisać?",                                                                                       // Dialog__OverwriteFile"
				/*   34 */ "Informacje",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                   // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "Górne pole najpierw",                                                                                                          // Status__TopFieldFirst"
				/*   39 */ "Progresywnie",                                                                                                            // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                 // Standard__RecordingDate"
				/*   41 */ "Nazwa",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "Wybrany dysk docelowy eksportu jest niedostępny lub chroniony.",                                                            // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Remove Fisheye",                                                                                                  // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                         // Button__ApplyPreset"
				/*   46 */ "Czas trwania",                                                                                               // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                  // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                      // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                     // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                    // Standard__OpenDialog"
				/*   52 */ "Disable",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                     // Standard__CloseDialog"
				/*   54 */ "Zamknij i uruchom ją ponownie aplikację,\r\ngdy kodeki zostaną zainstalowane.",                                              // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                            // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                          // Standard__Computer"
				/*   57 */ "Resetuj",                                                                                                                 // Button__Reset"
				/*   58 */ "Audio",                                                                                                                   // Standard__Audio"
				/*   59 */ "Camera Optics",                                                                                                                        // Standard__CaptureOptics"
				/*   60 */ "Enabled",                                                                                                           // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "Zamknij wszystkie pozostałe programy i spróbuj ponownie.",                                                                                 // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// French table for any fr locale. Slot 8 is "i/s", slot 22 is "à", and slots 27 and 32
		/// read "Moyenne" and "Moyen", again relying on the two separate slots.
		/// </summary>
		private static string[] CreateTextArray_fr()
		{
			// Returns the texts in the shared order. Questions such as slot 33 end with a space
			// before the question mark, as in "voulez-vous le réécrire ?".
			return new string[]
			{
				/*    0 */ "Média n’a pas pu décoder.\r\nFormat vidéo/audio non soutenu.",                                                                    // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Commentaire",                                                                                                             // Standard__Comment"
				/*    3 */ "Codec audio/vidéo requis n’est pas installé.\r\nCliquez sur OK pour installer le codec package recommandé.",                            // Dialog__CodecsNotInstalled"
				/*    4 */ "Le chemin du fichier n'existe pas ou le répertoire est protégé.",                                                             // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Aucun fichier ou répertoire trouvé.",                                                                                          // Dialog__FileNotFound"
				/*    6 */ "Sec.",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "Charger des images uniques en séquence ?\r\n\r\nCecipermet de traiter des images uniques comme une vidéo.\r\nSelon le nombre d'images des résultats décalés sont également possibles.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "i/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Instantané d'image",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Activer les images clés",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "Erreur",                                                                                                              // Title__Error"
				/*   16 */ "Champ inférieur d’abord",                                                                                                         // Status__BottomFieldFirst"
				/*   17 */ "Vidéo",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "à",                                                                                                              // Status__RangeTo
				/*   23 */ "Zone",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "Elevée",                                                                                                                 // ListOption__High"
				/*   27 */ "Moyenne",                                                                                                               // ListOption__Medium"
				/*   28 */ "Faible",                                                                                                                  // ListOption__Low"
				/*   29 */ "Fort",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Changer le recadrage de la vidéo",                                                                                                       // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                             // Standard__Left_Right"
				/*   32 */ "Moyen",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "Le fichier existe déjà, voulez-vous le réécrire ?",                                                                                       // Dialog__OverwriteFile"
				/*   34 */ "Information",                                                                                                                 // Title__Information"
				/*   35 */ "Exporter le fichier multimédia",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Modifier le décalage temporel",                                                                                                   // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "Champ supérieur d’abord",                                                                                                         // Status__TopFieldFirst"
				/*   39 */ "Progressif",                                                                                                            // Status__ProgressiveVideo"
				/*   40 */ "Date d'enregistrement",                                                                                                 // Standard__RecordingDate"
				/*   41 */ "Nom",                                                                                                                     // Standard__Name"
				/*   42 */ "Utilisateur",                                                                                                                   // Standard__User"
				/*   43 */ "L'unité d'exportation sélectionnée n'est pas présente ou est protégée.",                                                                    // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Supprimer l'effet fisheye",                                                                                // Button__Defish"
				/*   45 */ "Appliquer le préréglage",                                                                                                        // Button__ApplyPreset"
				/*   46 */ "Durée",                                                                                                     // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                 // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                      // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                     // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                    // Standard__OpenDialog"
				/*   52 */ "Désactiver",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                     // Standard__CloseDialog"
				/*   54 */ "Fermez et redémarrez l’application\r\ndès lors que les codecs ont été installés.",           // Dialog__RestartApp"
				/*   55 */ "Importer le fichier multimédia",                                                                                                          // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                          // Standard__Computer"
				/*   57 */ "Réinitialiser",                                                                                                              // Button__Reset"
				/*   58 */ "Audio",                                                                                                                   // Standard__Audio"
				/*   59 */ "Caméra optique",                                                                                      // Standard__CaptureOptics"
				/*   60 */ "Activé",                                                                                                             // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "Veuillez fermer tous les autres programmes et réessayer.",                                                                         // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Italian table for any it locale. Slot 23 reads "Gamma" and slot 28 "Scarso"; slots 27
		/// and 32 read "Media" and "Medio".
		/// </summary>
		private static string[] CreateTextArray_it()
		{
			// Same 63-slot order as every other builder; slot 22 holds "a" and slot 6 "Sec.".
			return new string[]
			{
				/*    0 */ "Il video non può essere decodificato.\r\nFormato Audio/Video non supportato.",                                                         // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "I codec audio/video necessari non sono installati.\r\nClicca OK per installare il pacchetto di codec raccomandato.",                              // Dialog__CodecsNotInstalled"
				/*    4 */ "Il percorso del file non esiste o la directory è protetta.",                                                               // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Impossibile trovare file o cartella.",                                                                                                     // Dialog__FileNotFound"
				/*    6 */ "Sec.",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "Caricare le singole immagini come sequenza?\r\n\r\nConsente di elaborare singole immagini come video.\r\nIn base al numero di immagini, sono possibili anche risultati time-lapse.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "Errore",                                                                                                              // Title__Error"
				/*   16 */ "Campo inferiore prima",                                                                                                               // Status__BottomFieldFirst"
				/*   17 */ "Video",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "a",                                                                                                              // Status__RangeTo
				/*   23 */ "Gamma",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "Alto",                                                                                                                 // ListOption__High"
				/*   27 */ "Media",                                                                                                               // ListOption__Medium"
				/*   28 */ "Scarso",                                                                                                                  // ListOption__Low"
				/*   29 */ "Forte",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                       // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                             // Standard__Left_Right"
				/*   32 */ "Medio",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "File già esistente, sovrascriverlo?",                                                                                                 // Dialog__OverwriteFile"
				/*   34 */ "Informazioni",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                   // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "Campo superiore prima",                                                                                                               // Status__TopFieldFirst"
				/*   39 */ "Progressivo",                                                                                                            // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                 // Standard__RecordingDate"
				/*   41 */ "Nome",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "L'unità di esportazione selezionata è mancante o protetta.",                                                                                  // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Rimuovi fisheye",                                                                                                              // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                         // Button__ApplyPreset"
				/*   46 */ "Durata",                                                                                                                     // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                  // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                      // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                     // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                    // Standard__OpenDialog"
				/*   52 */ "Disabilita",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                     // Standard__CloseDialog"
				/*   54 */ "Chiudere e riavviare l'applicazione\r\ndopo l'installazione dei codecs.", // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                            // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                          // Standard__Computer"
				/*   57 */ "Reimposta",                                                                                                               // Button__Reset"
				/*   58 */ "Audio",                                                                                                                   // Standard__Audio"
				/*   59 */ "Ottica fotocamera",                                                                                                                        // Standard__CaptureOptics"
				/*   60 */ "Abilitato",                                                                                                             // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "Chiudere tutti gli altri programmi e riprovare.",                                                                                 // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Portuguese table for every pt locale except the one taken by the ptbr key. It uses forms
		/// such as "Ficheiro" at slot 5 and "Repor" at slot 57, where the ptbr table has "arquivo"
		/// and "Redefinir".
		/// </summary>
		private static string[] CreateTextArray_pt()
		{
			// Returns the 63 texts in the shared order; slot 58 carries the accented "Áudio" and
			// slot 22 holds "para".
			return new string[]
			{
				/*    0 */ "Conteúdo Multimédia não pôde ser descodificado.\r\nFormato de Vídeo/Áudio não suportado.",                                                                    // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "O vídeo/áudio codec pretendido não está instalado.\r\nPor favor clique OK para instalar o codec pack recomendado.",                            // Dialog__CodecsNotInstalled"
				/*    4 */ "O caminho do ficheiro não existe ou o diretório está protegido.",                                                               // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Não se encontrou Ficheiro ou Pasta.",                                                                                                           // Dialog__FileNotFound"
				/*    6 */ "Seg.",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "Carregar imagens únicas como sequência?\r\n\r\nIsto permite-lhe processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, também são possíveis resultados em time-lapse.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "Erro",                                                                                                              // Title__Error"
				/*   16 */ "Campo inferior primeiro",                                                                                                               // Status__BottomFieldFirst"
				/*   17 */ "Vídeo",                                                                                                                    // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                         // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                              // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                            // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                             // Button__RemoveKeyframe
				/*   22 */ "para",                                                                                                                // Status__RangeTo
				/*   23 */ "Variação",                                                                                                                 // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                           // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                             // Button__RenameMedia"
				/*   26 */ "Alto",                                                                                                                      // ListOption__High"
				/*   27 */ "Médio",                                                                                                                    // ListOption__Medium"
				/*   28 */ "Baixo",                                                                                                                      // ListOption__Low"
				/*   29 */ "Forte",                                                                                                                   // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                               // Standard__Left_Right"
				/*   32 */ "Médio",                                                                                                                      // ListOption__LevelMedium"
				/*   33 */ "O arquivo já existe, deseja substitui-lo?",                                                                                                   // Dialog__OverwriteFile"
				/*   34 */ "Informação",                                                                                                              // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                       // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                            // Button__AddKeyframes"
				/*   38 */ "Campo superior primeiro",                                                                                                               // Status__TopFieldFirst"
				/*   39 */ "Progressivo",                                                                                                             // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                           // Standard__RecordingDate"
				/*   41 */ "Nome",                                                                                                                    // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "A unidade de exportação selecionada não está presente ou está protegida.",                                                                        // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Remove Fisheye",                                                                                                          // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                             // Button__ApplyPreset"
				/*   46 */ "Duração",                                                                                                                    // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                               // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                           // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                          // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                          // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                         // Standard__OpenDialog"
				/*   52 */ "Disable",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                        // Standard__CloseDialog"
				/*   54 */ "Por favor, feche e reinicie a aplicação\r\ndepois de instalar os codecs.", // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                             // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                             // Standard__Computer"
				/*   57 */ "Repor",                                                                                                                  // Button__Reset"
				/*   58 */ "Áudio",                                                                                                                    // Standard__Audio"
				/*   59 */ "Camera Optics",                                                                                                           // Standard__CaptureOptics"
				/*   60 */ "Enabled",                                                                                                           // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "Feche todos os outros programas e tente novamente.",                                                                      // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Japanese table for any ja locale. Slot 22 is the single character "～" instead of a word,
		/// and slots 26 and 28 read "高品質" and "低品質".
		/// </summary>
		private static string[] CreateTextArray_ja()
		{
			// Same slot order as the English table. Slot 6 is "秒", and the long messages keep
			// their "\r\n" breaks, with slot 7 holding two breaks in a row after its question.
			return new string[]
			{
				/*    0 */ "メディアをデコードできませんでした。\r\nサポートされていないビデオ/オーディオフォーマットです。",                                                                      // Dialog__CouldNotDecodeMedia",
				/*    1 */ "球状",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "必要なオーディオ/ビデオコーデックがインストールされていません。\r\nOKをクリックし、推奨コーデックパッケージをインストールしてください。",                            // Dialog__CodecsNotInstalled"
				/*    4 */ "ファイルパスは存在しないかディレクトリが保護されています。",                                                            // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "ファイルかフォルダーが見つからない",                                                                                           // Dialog__FileNotFound"
				/*    6 */ "秒",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "シーケンスとしてシングル画像をロードしますか?\r\n\r\nこれはビデオとしてシングル画像を処理することを許可します。\r\n画像数によっては、コマ撮り動画にすることもできます。",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                            // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "ズーム",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                             // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "エラー",                                                                                                              // Title__Error"
				/*   16 */ "ボトムフィールド優先",                                                                                                             // Status__BottomFieldFirst"
				/*   17 */ "ビデオ",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "～",                                                                                                              // Status__RangeTo
				/*   23 */ "範囲",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "高品質",                                                                                                                 // ListOption__High"
				/*   27 */ "標準",                                                                                                               // ListOption__Medium"
				/*   28 */ "低品質",                                                                                                                // ListOption__Low"
				/*   29 */ "強",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "左/右",                                                                                                         // Standard__Left_Right"
				/*   32 */ "中",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "すでにファイルが存在しています。上書きしますか？",                                                                                                 // Dialog__OverwriteFile"
				/*   34 */ "インフォメーション",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                   // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                            // Button__AddKeyframes"
				/*   38 */ "トップフィールド優先",                                                                                                             // Status__TopFieldFirst"
				/*   39 */ "プログレッシブ",                                                                                                            // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                           // Standard__RecordingDate"
				/*   41 */ "名前",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "選択された出力ドライブは存在しないか書き込みが保護されています。",                                                                    // Dialog__ExportDriveNotAvailable"
				/*   44 */ "魚眼の除去",                                                                                                          // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                            // Button__ApplyPreset"
				/*   46 */ "長さ",                                                                                                                // Status__Duration"
				/*   47 */ "トップ/ボトム",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                           // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                         // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                             // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                         // Standard__OpenDialog"
				/*   52 */ "無効",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                        // Standard__CloseDialog"
				/*   54 */ "コーデックのインストール後、\r\nアプリケーションを閉じ再スタートしてください。",          // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                             // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                             // Standard__Computer"
				/*   57 */ "リセット",                                                                                                                  // Button__Reset"
				/*   58 */ "オーディオ",                                                                                                                    // Standard__Audio"
				/*   59 */ "カメラ光学装置",                                                                                           // Standard__CaptureOptics"
				/*   60 */ "有効",                                                                                                                   // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "他の全てのプログラムを終了し、もう一度やり直してください。",                                                                           // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Simplified Chinese table, reached through the zhcn key and also through the plain zh
		/// test, so every Chinese locale other than the zhtw key ends here. Slots 27 and 32 both
		/// read "中" yet stay separate slots.
		/// </summary>
		private static string[] CreateTextArray_zhcn()
		{
			// Returns the texts in the shared 63-slot order; slot 8 is "帧/秒" and slots 26 to 28
			// are "高", "中" and "低".
			return new string[]
			{
				/*    0 */ "媒体无法解码。\r\n不支持的视频/音频格式。",                                                                                                                         // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "未安装所需的音频/视频解码器。\r\n请单击“确定”安装推荐的解码包。",                                                                                         // Dialog__CodecsNotInstalled"
				/*    4 */ "文件路径不存在或目录受保护。",                                                                                       // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "未找到文件或文件夹。",                                                                                                                         // Dialog__FileNotFound"
				/*    6 */ "秒",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "将单一图像加载为序列？\r\n\r\n这样可以像视频那样处理单一图像。\r\n还可以设置延时效果，具体取决于图像数量。",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "帧/秒",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "变焦",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "错误",                                                                                                              // Title__Error"
				/*   16 */ "下场优先",                                                                                                             // Status__BottomFieldFirst"
				/*   17 */ "视频",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "至",                                                                                                              // Status__RangeTo
				/*   23 */ "范围",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "高",                                                                                                                 // ListOption__High"
				/*   27 */ "中",                                                                                                               // ListOption__Medium"
				/*   28 */ "低",                                                                                                                // ListOption__Low"
				/*   29 */ "强",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                             // Standard__Left_Right"
				/*   32 */ "中",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "文件已存在，想要覆盖么？",                                                                                                 // Dialog__OverwriteFile"
				/*   34 */ "信息",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                   // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "上场优先",                                                                                                             // Status__TopFieldFirst"
				/*   39 */ "逐行扫描",                                                                                                            // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                 // Standard__RecordingDate"
				/*   41 */ "名称",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "所选导出驱动不存在或受保护。",                                                                                                    // Dialog__ExportDriveNotAvailable"
				/*   44 */ "消除鱼眼",                                                                                                              // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                             // Button__ApplyPreset"
				/*   46 */ "时长",                                                                                                                  // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                           // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                          // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                          // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                         // Standard__OpenDialog"
				/*   52 */ "禁用",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                        // Standard__CloseDialog"
				/*   54 */ "请在安装解码器后\r\n关闭并重启应用程序。",                                                                                    // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                             // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                             // Standard__Computer"
				/*   57 */ "重置",                                                                                                                          // Button__Reset"
				/*   58 */ "Audio",                                                                                                                   // Standard__Audio"
				/*   59 */ "相机光学元件",                                                                                           // Standard__CaptureOptics"
				/*   60 */ "启用",                                                                                                              // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "请关闭所有其他程序并重试。",                                                                                                         // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Traditional Chinese table, reached only through the zhtw key; any other Chinese locale
		/// gets the simplified table instead.
		/// </summary>
		private static string[] CreateTextArray_zhtw()
		{
			// Same 63-slot order. Slot 3 names the OK button as "[確定]", and slot 54 places its
			// line break after "關閉並".
			return new string[]
			{
				/*    0 */ "媒體無法解碼。\r\n不受支援的視訊/音訊格式。",                                                                                                            // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "未安裝所需的音訊/視訊解碼器。\r\n請按一下 [確定]，安裝建議的解碼器套件。",                                                                                         // Dialog__CodecsNotInstalled"
				/*    4 */ "檔案路徑不存在，或是目錄受到保護。",                                                                                                           // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "找不到檔案或資料夾",                                                                                                                         // Dialog__FileNotFound"
				/*    6 */ "秒",                                                                                                                   // Unit__ShortSeconds"
				/*    7 */ "要依序載入單一影像嗎？\r\n\r\n這可讓您將單一影像處理成視訊。\r\n根據影像的數量，也可能會有時間流逝的效果。",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "縮放",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "錯誤",                                                                                                              // Title__Error"
				/*   16 */ "較低的欄位優先",                                                                                                                // Status__BottomFieldFirst"
				/*   17 */ "視訊",                                                                                                                    // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "至",                                                                                                              // Status__RangeTo
				/*   23 */ "範圍",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                       // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                           // Button__RenameMedia"
				/*   26 */ "高",                                                                                                                 // ListOption__High"
				/*   27 */ "中",                                                                                                               // ListOption__Medium"
				/*   28 */ "低",                                                                                                                // ListOption__Low"
				/*   29 */ "強",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                             // Standard__Left_Right"
				/*   32 */ "中",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "檔案已經存在，您要加以覆寫嗎？",                                                                                   // Dialog__OverwriteFile"
				/*   34 */ "資訊",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                     // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "較高的欄位優先",                                                                                                               // Status__TopFieldFirst"
				/*   39 */ "漸進式",                                                                                                              // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                      // Standard__RecordingDate"
				/*   41 */ "名稱",                                                                                                                    // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "選取的匯出磁碟機不存在或受到保護。",                                                                         // Dialog__ExportDriveNotAvailable"
				/*   44 */ "移除魚眼",                                                                                                                  // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                             // Button__ApplyPreset"
				/*   46 */ "時間長度",                                                                                                                   // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                           // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                          // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                          // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                         // Standard__OpenDialog"
				/*   52 */ "停用",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                        // Standard__CloseDialog"
				/*   54 */ "請在安裝解碼器之後，關閉並\r\n重新啟動應用程式。",                                                                    // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                             // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                             // Standard__Computer"
				/*   57 */ "重設",                                                                                                          // Button__Reset"
				/*   58 */ "Audio",                                                                                                                   // Standard__Audio"
				/*   59 */ "相機光學",                                                                                                             // Standard__CaptureOptics"
				/*   60 */ "已啟用",                                                                                                            // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                 // Standard__Version"
				/*   62 */ "請關閉所有其他程式，然後再試一次。",                                                                                 // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Korean table, reached through the kokr key and through the plain ko test, so all Korean
		/// locales share it. Slot 22 is a bare "-" and slot 6 is "초".
		/// </summary>
		private static string[] CreateTextArray_kokr()
		{
			// Returns the shared 63-slot layout; slot 29 is "강하게" while slots 27 and 32 both read
			// "중간".
			return new string[]
			{
				/*    0 */ "미디어를 디코딩할 수 없습니다.\r\n지원되지 않는 비디오/오디오 형식입니다.",                                                                                       // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                          // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                            // Standard__Comment"
				/*    3 */ "필요한 오디오/비디오 코덱이 설치되지 않았습니다.\r\n권장 코덱 패키지를 설치하려면 '확인'을 클릭하십시오.",                                                  // Dialog__CodecsNotInstalled"
				/*    4 */ "파일 경로가 존재하지 않거나 디렉토리가 보호되어 있습니다.",                                            // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "파일 또는 폴더를 찾을 수 없습니다.",                                                                                              // Dialog__FileNotFound"
				/*    6 */ "초",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "단일 이미지를 연속 이미지로 로드하시겠습니까?\r\n\r\n이렇게 하면 단일 이미지를 비디오로 처리할 수 있습니다.\r\n또한 이미지 수에 따라 저속 촬영 결과도 가능합니다.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                        // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "확대/축소",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                        // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                      // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                       // Button__EnableKeyframes"
				/*   15 */ "오류",                                                                                                              // Title__Error"
				/*   16 */ "하단 필드 먼저",                                                                                                              // Status__BottomFieldFirst"
				/*   17 */ "비디오",                                                                                                                // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                       // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                            // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                        // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                         // Button__RemoveKeyframe
				/*   22 */ "-",                                                                                                              // Status__RangeTo
				/*   23 */ "범위",                                                                                                               // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                      // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                          // Button__RenameMedia"
				/*   26 */ "높음",                                                                                                             // ListOption__High"
				/*   27 */ "중간",                                                                                                               // ListOption__Medium"
				/*   28 */ "낮음",                                                                                                              // ListOption__Low"
				/*   29 */ "강하게",                                                                                                                // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                             // Standard__Left_Right"
				/*   32 */ "중간",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "이 이름을 가진 파일이 이미 있습니다. 덮어쓰시겠습니까?",                                                                  // Dialog__OverwriteFile"
				/*   34 */ "정보",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                        // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                  // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                       // Button__AddKeyframes"
				/*   38 */ "상단 필드 먼저",                                                                                                             // Status__TopFieldFirst"
				/*   39 */ "프로그레시브",                                                                                                          // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                      // Standard__RecordingDate"
				/*   41 */ "이름",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "선택한 내보내기 드라이브가 없어나 보호되어 있습니다.",                                                            // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Remove Fisheye",                                                                                                    // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                        // Button__ApplyPreset"
				/*   46 */ "기간",                                                                                                                  // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                                // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                          // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                         // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                         // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                        // Standard__OpenDialog"
				/*   52 */ "Disable",                                                                                                           // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                       // Standard__CloseDialog"
				/*   54 */ "코덱을 설치한 후 애플리케이션을 닫고\r\n다시 시작하십시오.",                        // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                            // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                            // Standard__Computer"
				/*   57 */ "재설정",                                                                                                                   // Button__Reset"
				/*   58 */ "Audio",                                                                                                                    // Standard__Audio"
				/*   59 */ "Camera Optics",                                                                                                        // Standard__CaptureOptics"
				/*   60 */ "Enabled",                                                                                                          // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                // Standard__Version"
				/*   62 */ "다른 모든 프로그램을 닫고 다시 시도하십시오.",                                                                         // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Portuguese table reached only through the ptbr key; other Portuguese locales get
		/// CreateTextArray_pt. Slot 8 here is "q/s".
		/// </summary>
		private static string[] CreateTextArray_ptbr()
		{
			// Same slot order as the English table; slot 26 is "Alta", slot 28 "Baixa" and slot 57
			// "Redefinir".
			return new string[]
			{
				/*    0 */ "Não foi possível decodificar a mídia.\r\nFormato incompatível de vídeo/áudio.",                                                                    // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                           // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                             // Standard__Comment"
				/*    3 */ "O codec de áudio/vídeo não foi instalado.\r\nClique em OK para instalar o pacote de codec recomendado.",                             // Dialog__CodecsNotInstalled"
				/*    4 */ "O caminho do arquivo não existe ou o diretório está protegido.",                                                             // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "Nenhum arquivo ou pasta encontrados.",                                                                                           // Dialog__FileNotFound"
				/*    6 */ "Seg.",                                                                                                              // Unit__ShortSeconds"
				/*    7 */ "Carregar imagens únicas como sequência?\r\n\r\nIsso permite processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, os resultados de lapso de tempo podem variar.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "q/s",                                                                                                             // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                         // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                         // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                       // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                        // Button__EnableKeyframes"
				/*   15 */ "Erro",                                                                                                              // Title__Error"
				/*   16 */ "Campo inferior primeiro",                                                                                                               // Status__BottomFieldFirst"
				/*   17 */ "Vídeo",                                                                                                                    // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                         // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                              // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                            // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                             // Button__RemoveKeyframe
				/*   22 */ "a",                                                                                                              // Status__RangeTo
				/*   23 */ "Intervalo",                                                                                                                 // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                           // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                             // Button__RenameMedia"
				/*   26 */ "Alta",                                                                                                                      // ListOption__High"
				/*   27 */ "Média",                                                                                                                    // ListOption__Medium"
				/*   28 */ "Baixa",                                                                                                                      // ListOption__Low"
				/*   29 */ "Forte",                                                                                                                   // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                                      // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                               // Standard__Left_Right"
				/*   32 */ "Médio",                                                                                                                      // ListOption__LevelMedium"
				/*   33 */ "O arquivo já existe, deseja substituí-lo?",                                                                                                   // Dialog__OverwriteFile"
				/*   34 */ "Informações",                                                                                                                 // Title__Information"
				/*   35 */ "Export Media",                                                                                                         // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                       // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                            // Button__AddKeyframes"
				/*   38 */ "Campo superior primeiro",                                                                                                               // Status__TopFieldFirst"
				/*   39 */ "Progressivo",                                                                                                             // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                           // Standard__RecordingDate"
				/*   41 */ "Nome",                                                                                                                     // Standard__Name"
				/*   42 */ "User",                                                                                                                   // Standard__User"
				/*   43 */ "A unidade selecionada para exportação não foi localizada ou está protegida.",                                                                   // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Remove Fisheye",                                                                                                       // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                             // Button__ApplyPreset"
				/*   46 */ "Duração",                                                                                                                    // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                               // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                           // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                          // Standard__StartApplication"
				/*   50 */ "Reorder media",                                                                                                          // Button__OrderMedia"
				/*   51 */ "Open dialog window",                                                                                                         // Standard__OpenDialog"
				/*   52 */ "Disable",                                                                                                            // Standard__Disable"
				/*   53 */ "Close dialog window",                                                                                                        // Standard__CloseDialog"
				/*   54 */ "Feche e reinicie o aplicativo\r\ndepois que os codecs tiverem sido instalados.", // Dialog__RestartApp"
				/*   55 */ "Import Media",                                                                                                             // Button__ImportMedia"
				/*   56 */ "Computer",                                                                                                             // Standard__Computer"
				/*   57 */ "Redefinir",                                                                                                              // Button__Reset"
				/*   58 */ "Audio",                                                                                                                    // Standard__Audio"
				/*   59 */ "Camera Optics",                                                                                                                        // Standard__CaptureOptics"
				/*   60 */ "Enabled",                                                                                                           // Standard__Enabled"
				/*   61 */ "Version",                                                                                                                // Standard__Version"
				/*   62 */ "Feche todos os outros programas e tente novamente.",                                                                      // Dialog__ClosePrgsAndTryAgain"
			};
		}

		/// <summary>
		/// Table reached only when the language code is ru, compared without regard to case and
		/// with the country ignored.
		/// </summary>
		private static string[] CreateTextArray_ru()
		{
			// Returns a new 63-entry array in the shared order, so every property index is valid
			// for it just as for the English table.
			return new string[]
			{
				/*    0 */ "Media couldn't decode.\r\nUnsupported Video/Audio Format.",                                                            // Dialog__CouldNotDecodeMedia",
				/*    1 */ "Spherical",                                                                                                          // Standard__Spherical"
				/*    2 */ "Comment",                                                                                                            // Standard__Comment"
				/*    3 */ "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",              // Dialog__CodecsNotInstalled"
				/*    4 */ "The file path does not exist or the directory is protected.",                                                         // Dialog__FolderProtectedOrInaccessible"
				/*    5 */ "No file or folder found.",                                                                                            // Dialog__FileNotFound"
				/*    6 */ "Sec.",                                                                                                               // Unit__ShortSeconds"
				/*    7 */ "Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",// Dialog__LoadSingleImagesAsSequence"
				/*    8 */ "f/s",                                                                                                                // Unit__ShortFps"
				/*    9 */ "Add Keyframe",                                                                                                       // Button__AddKeyframe"
				/*   10 */ "Evaluate",                                                                                                           // Button__Eval"
				/*   11 */ "Zoom",                                                                                                               // Standard__Zoom"
				/*   12 */ "Remove Media",                                                                                                       // Button__RemoveMedia"
				/*   13 */ "Image Snapshot",                                                                                                     // Button__ImageSnapshot"
				/*   14 */ "Enable Keyframes",                                                                                                   // Button__EnableKeyframes"
				/*   15 */ "Error",                                                                                                              // Title__Error"
				/*   16 */ "Lower Field First",                                                                                                  // Status__BottomFieldFirst"
				/*   17 */ "Video",                                                                                                              // Title__Video"
				/*   18 */ "Color Enhancer",                                                                                                     // Button__ColorEnhancer"
				/*   19 */ "Add Media",                                                                                                          // Button__AddMedia
				/*   20 */ "Remove Keyframes",                                                                                                   // Button__RemoveKeyframes
				/*   21 */ "Remove Keyframe",                                                                                                    // Button__RemoveKeyframe
				/*   22 */ "to",                                                                                                                 // Status__RangeTo
				/*   23 */ "Range",                                                                                                              // Status__Range"
				/*   24 */ "Disable Keyframes",                                                                                                  // Button__DisableKeyframes"
				/*   25 */ "Rename Media",                                                                                                       // Button__RenameMedia"
				/*   26 */ "High",                                                                                                               // ListOption__High"
				/*   27 */ "Medium",                                                                                                             // ListOption__Medium"
				/*   28 */ "Low",                                                                                                                // ListOption__Low"
				/*   29 */ "Strong",                                                                                                             // ListOption__LevelStrong"
				/*   30 */ "Change video trimming",                                                                                              // Standard__ChangeTrimming"
				/*   31 */ "Left/Right",                                                                                                         // Standard__Left_Right"
				/*   32 */ "Medium",                                                                                                             // ListOption__LevelMedium"
				/*   33 */ "The file already exists, do you want to overwrite?",                                                                 // Dialog__OverwriteFile"
				/*   34 */ "Information",                                                                                                        // Title__Information"
				/*   35 */ "Export Media",                                                                                                       // Button__ExportMedia"
				/*   36 */ "Change time offset",                                                                                                 // Standard__ChangeTimeOffset"
				/*   37 */ "Add Keyframes",                                                                                                      // Button__AddKeyframes"
				/*   38 */ "Upper Field First",                                                                                                  // Status__TopFieldFirst"
				/*   39 */ "Progressive",                                                                                                        // Status__ProgressiveVideo"
				/*   40 */ "Recording date",                                                                                                     // Standard__RecordingDate"
				/*   41 */ "Name",                                                                                                               // Standard__Name"
				/*   42 */ "User",                                                                                                               // Standard__User"
				/*   43 */ "The selected export drive is not present or protected.",                                                             // Dialog__ExportDriveNotAvailable"
				/*   44 */ "Remove Fisheye",                                                                                                     // Button__Defish"
				/*   45 */ "Apply Preset",                                                                                                       // Button__ApplyPreset"
				/*   46 */ "Duration",                                                                                                           // Status__Duration"
				/*   47 */ "Top/Bottom",                                                                                                         // Standard__Top_Bottom"
				/*   48 */ "Change file name",                                                                                                   // Standard__ChangeFileName"
				/*   49 */ "Start application",                                                                                                  // Standard__StartApplication
				/*   50 */ "Reorder media",                                                                                                      // Button__OrderMedia
				/*   51 */ "Open dialog window",                                                                                                 // Standard__OpenDialog
				/*   52 */ "Disable",                                                                                                            // Standard__Disable
				/*   53 */ "Close dialog window",                                                                                                // Standard__CloseDialog
				/*   54 */ "Please close and restart the application\r\nafter the codecs have been installed.",                                  // Dialog__RestartApp
				/*   55 */ "Import Media",                                                                                                       // Button__ImportMedia
				/*   56 */ "Computer",                                                                                                           // Standard__Computer
				/*   57 */ "Reset",                                                                                                              // Button__Reset
				/*   58 */ "Audio",                                                                                                              // Standard__Audio
				/*   59 */ "Camera Optics",                                                                                                      // Standard__CaptureOptics
				/*   60 */ "Enabled",                                                                                                            // Standard__Enabled
				/*   61 */ "Version",                                                                                                            // Standard__Version
				/*   62 */ "Please close all other programs and try again.",                                                                     // Dialog__ClosePrgsAndTryAgain
			};
		}

		/// <summary>
		/// Builds the numbered table used when both system codes are missing. Each slot holds its
		/// own index between question marks, so a label reading "?12?" points straight to slot 12
		/// in the language tables.
		/// </summary>
		private static string[] CreateTextArray_NULL()
		{
			// The size must equal the length of the language tables, 63, which is the highest slot
			// 62 plus one. The last property reads slot 62 and would throw
			// IndexOutOfRangeException if this array were smaller.
			string[] array = new string[63];

			// Fills every slot from 0 to 62, so no entry stays null and every property returns a
			// non-empty string even on this path.
			for (int i = 0; i < 63; i++)
			{
				// Formats the index between question marks: slot 0 gives "?0?", slot 17 gives
				// "?17?" and slot 62 gives "?62?".
				array[i] = string.Format("?{0}?", i);
			}

			// The returned array is cached by TextArray like any language table, so the numbered
			// texts stay for the rest of the process.
			return array;
		}

		/// <summary>
		/// Private lazy accessor shared by all 63 public properties: it runs CreateTextArray on the
		/// first read and returns the cached array afterwards. It does no bounds checking; each
		/// property passes a fixed index, so every table must have at least as many entries as the
		/// highest index used.
		/// </summary>
		static string[] TextArray
		{
			// Every public property reads through this getter, so whichever property is read first
			// is the one that triggers the language choice.
			get
			{
				// Taken on first access only: once mTextArray is set it is never null again,
				// because every builder returns a new array. No lock guards this test, so two
				// threads reading at the same moment could each build a table. Both would hold the
				// same texts for the same system codes, and the later assignment is kept.
				if (mTextArray == null)
				{
					// Stores the chosen table so later reads skip all the language tests; the
					// choice uses the codes as they are at this moment.
					mTextArray = CreateTextArray();
				}

				// Returns the same array instance every time. Because the accessor is private,
				// callers only ever receive single strings through the public properties, never
				// the array itself.
				return mTextArray;
			}
		}

		/// <summary>
		/// Slot 0, the two-line decode error, whose text holds "\r\n" between its sentences in
		/// every table. Like every property below it reads through TextArray, so whichever property
		/// is read first settles the language. DebuggerStepThrough makes the debugger step over
		/// this getter instead of into it.
		/// </summary>
		public static string Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA { [DebuggerStepThrough] get { return TextArray[0]; } }
		/// <summary>
		/// Slot 1. For example the Japanese table gives "球状" and the German one "Sphärisch"; with
		/// the numbered table it returns "?1?".
		/// </summary>
		public static string Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC { [DebuggerStepThrough] get { return TextArray[1]; } }
		/// <summary>
		/// Slot 2. The German table gives "Kommentar" and the French one "Commentaire", while the
		/// numbered table gives "?2?".
		/// </summary>
		public static string Standard_Comment_D2F4390222714A63A273A5B661D15A8D { [DebuggerStepThrough] get { return TextArray[2]; } }
		/// <summary>
		/// Slot 3, the codec message. Every table keeps one "\r\n" in it, so it shows as two lines,
		/// the second naming the OK button in the chosen language, such as "[確定]" in the
		/// traditional Chinese table.
		/// </summary>
		public static string Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC { [DebuggerStepThrough] get { return TextArray[3]; } }
		/// <summary>
		/// Slot 4. For example the Italian table gives "Il percorso del file non esiste o la
		/// directory è protetta.". A wrong index here would show another message without any error,
		/// since every slot holds a string.
		/// </summary>
		public static string Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC { [DebuggerStepThrough] get { return TextArray[4]; } }
		/// <summary>
		/// Slot 5. The Portuguese table gives "Não se encontrou Ficheiro ou Pasta." and the ptbr
		/// table "Nenhum arquivo ou pasta encontrados.".
		/// </summary>
		public static string Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8 { [DebuggerStepThrough] get { return TextArray[5]; } }
		/// <summary>
		/// Slot 6, a short unit text: "Sec." in English, "Sek." in German and Polish, "Seg." in
		/// Spanish, "秒" in Japanese and both Chinese tables, and "초" in Korean.
		/// </summary>
		public static string Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13 { [DebuggerStepThrough] get { return TextArray[6]; } }
		/// <summary>
		/// Slot 7, the longest text. In the English table a question is followed by "\r\n\r\n", so
		/// a blank line separates it from the two explanatory lines after it, which are split by
		/// one more "\r\n".
		/// </summary>
		public static string Dialog_LoadSingleImagesAsSequence_56A126170CA24A809AE02F17EB095263 { [DebuggerStepThrough] get { return TextArray[7]; } }
		/// <summary>
		/// Slot 8, a short unit text that changes by table: "f/s" in English, "k/s" in Polish,
		/// "i/s" in French, "q/s" in the ptbr table and "帧/秒" in the simplified Chinese table.
		/// </summary>
		public static string Unit_ShortFps_230AB11961204AB98A3C794A47E61755 { [DebuggerStepThrough] get { return TextArray[8]; } }
		/// <summary>
		/// Slot 9. The German table gives "Keyframe hinzufügen"; singular and plural use separate
		/// slots, 9 here and 37 for "Keyframes hinzufügen".
		/// </summary>
		public static string Button_AddKeyframe_6AD7E21BAEF9468AA3E5E05482543633 { [DebuggerStepThrough] get { return TextArray[9]; } }
		/// <summary>
		/// Slot 10. The German table gives "Auswerten"; the numbered table gives "?10?", so a
		/// missing locale is easy to spot on screen.
		/// </summary>
		public static string Button_Eval_F3EF151F9E5044B2BDE02FC21A864832 { [DebuggerStepThrough] get { return TextArray[10]; } }
		/// <summary>
		/// Slot 11. "Zoom" in several tables, "Przybliżenie" in Polish, "ズーム" in Japanese, "变焦" in
		/// simplified and "縮放" in traditional Chinese, and "확대/축소" in Korean.
		/// </summary>
		public static string Standard_Zoom_3B9D2A22A61D4718ACC361C78BC8B6F0 { [DebuggerStepThrough] get { return TextArray[11]; } }
		/// <summary>
		/// Slot 12. The German table gives "Medium entfernen", the counterpart of slot 19, "Medium
		/// hinzufügen".
		/// </summary>
		public static string Button_RemoveMedia_B3D42723CE0544CB98CCEC7A187F55E0 { [DebuggerStepThrough] get { return TextArray[12]; } }
		/// <summary>
		/// Slot 13. The French table gives "Instantané d'image" and the German one
		/// "Bildschnappschuss".
		/// </summary>
		public static string Button_ImageSnapshot_872AB830D95D41EEB5F88AD36D98C9BC { [DebuggerStepThrough] get { return TextArray[13]; } }
		/// <summary>
		/// Slot 14, paired with slot 24 for the opposite action. The French table gives "Activer
		/// les images clés", the German one "Keyframes aktivieren".
		/// </summary>
		public static string Button_EnableKeyframes_ADCDCF34F47E42E5B347C525F65A1059 { [DebuggerStepThrough] get { return TextArray[14]; } }
		/// <summary>
		/// Slot 15, a short title such as "Fehler", "Erreur", "Błąd" or "エラー", depending on the
		/// table chosen.
		/// </summary>
		public static string Title_Error_7866AE3950D24762939DF1163877635E { [DebuggerStepThrough] get { return TextArray[15]; } }
		/// <summary>
		/// Slot 16, paired with slot 38. English reads "Lower Field First", German "Unteres
		/// Halbbild zuerst", Japanese "ボトムフィールド優先".
		/// </summary>
		public static string Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C { [DebuggerStepThrough] get { return TextArray[16]; } }
		/// <summary>
		/// Slot 17. English "Video", with the accented "Vídeo" in the Spanish and both Portuguese
		/// tables and "Vidéo" in French.
		/// </summary>
		public static string Title_Video_929487470F80494AAF84BF81FEDEE531 { [DebuggerStepThrough] get { return TextArray[17]; } }
		/// <summary>
		/// Slot 18. The German table gives "Farbverbesserung"; the numbered table returns "?18?".
		/// </summary>
		public static string Button_ColorEnhancer_AF0B704FF5ED4D5BA330463B91F3748E { [DebuggerStepThrough] get { return TextArray[18]; } }
		/// <summary>
		/// Slot 19, paired with slot 12. The German table gives "Medium hinzufügen".
		/// </summary>
		public static string Button_AddMedia_1982425799EE44D6AD0C2AB7B8D9920B { [DebuggerStepThrough] get { return TextArray[19]; } }
		/// <summary>
		/// Slot 20, the plural of slot 21. The German table gives "Keyframes entfernen" here and
		/// "Keyframe entfernen" at slot 21.
		/// </summary>
		public static string Button_RemoveKeyframes_4D09755C2E0047839060B093D6C254E9 { [DebuggerStepThrough] get { return TextArray[20]; } }
		/// <summary>
		/// Slot 21, the singular of slot 20. The German table gives "Keyframe entfernen", one
		/// letter shorter than the plural, so the two slots cannot be swapped without changing the
		/// text shown.
		/// </summary>
		public static string Button_RemoveKeyframe_3448BD5C39F9427B984B6BC9B941DBE6 { [DebuggerStepThrough] get { return TextArray[21]; } }
		/// <summary>
		/// Slot 22, a single short word or mark with no surrounding spaces: "to", "bis", "tot",
		/// "do", "à", "至", "～" or the bare "-" of the Korean table.
		/// </summary>
		public static string Status_RangeTo_4428D15E872441BD98C6464393C761F9 { [DebuggerStepThrough] get { return TextArray[22]; } }
		/// <summary>
		/// Slot 23. "Range" in English, "Bereich" in German, "Gamma" in Italian, "Zasięg" in Polish
		/// and "範囲" in Japanese.
		/// </summary>
		public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E { [DebuggerStepThrough] get { return TextArray[23]; } }
		/// <summary>
		/// Slot 24, the opposite of slot 14. The German table gives "Keyframes deaktivieren".
		/// </summary>
		public static string Button_DisableKeyframes_3322026A1515411F8EB375DD6903C3AA { [DebuggerStepThrough] get { return TextArray[24]; } }
		/// <summary>
		/// Slot 25. The German table gives "Medium umbenennen"; the numbered table gives "?25?".
		/// </summary>
		public static string Button_RenameMedia_7A02D46B668843458A1B14F04E2807AC { [DebuggerStepThrough] get { return TextArray[25]; } }
		/// <summary>
		/// Slot 26, the first of three level options with slots 27 and 28. Spanish uses the
		/// feminine "Alta", Japanese "高品質".
		/// </summary>
		public static string ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 { [DebuggerStepThrough] get { return TextArray[26]; } }
		/// <summary>
		/// Slot 27, the middle option between slots 26 and 28. It shares its English text with slot
		/// 32 but not in every language: Spanish has "Media" here against "Medio" there.
		/// </summary>
		public static string ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 { [DebuggerStepThrough] get { return TextArray[27]; } }
		/// <summary>
		/// Slot 28. "Low" in English, "Niedrig" in German, "Scarso" in Italian and "低品質" in
		/// Japanese.
		/// </summary>
		public static string ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD { [DebuggerStepThrough] get { return TextArray[28]; } }
		/// <summary>
		/// Slot 29. "Strong" in English, "Stark" in German, "Intenso" in Spanish and "강하게" in
		/// Korean.
		/// </summary>
		public static string ListOption_LevelStrong_1B100A7D4D58475CA27FE37C09088577 { [DebuggerStepThrough] get { return TextArray[29]; } }
		/// <summary>
		/// Slot 30. The German table gives "Video-Trimmung ändern", the French one "Changer le
		/// recadrage de la vidéo".
		/// </summary>
		public static string Standard_ChangeTrimming_FA423188034C41B1AFD229FABB4DB471 { [DebuggerStepThrough] get { return TextArray[30]; } }
		/// <summary>
		/// Slot 31, paired with slot 47. The German table gives "Links/Rechts" and the Japanese one
		/// "左/右".
		/// </summary>
		public static string Standard_Left_Right_EE80BD8D831D431692F6275561A356FF { [DebuggerStepThrough] get { return TextArray[31]; } }
		/// <summary>
		/// Slot 32, the same English text as slot 27 but a separate slot: the Polish table gives
		/// "Średni" here and "średnia" there, and the French one "Moyen" against "Moyenne".
		/// </summary>
		public static string ListOption_LevelMedium_D8CACC928E6846678E386FABFACC43B1 { [DebuggerStepThrough] get { return TextArray[32]; } }
		/// <summary>
		/// Slot 33, a yes/no question in every table, for example "The file already exists, do you
		/// want to overwrite?" in English and "File già esistente, sovrascriverlo?" in Italian.
		/// </summary>
		public static string Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E { [DebuggerStepThrough] get { return TextArray[33]; } }
		/// <summary>
		/// Slot 34. "Information" in English and French, "Informatie" in Dutch, "Informações" in
		/// the ptbr table and "資訊" in traditional Chinese.
		/// </summary>
		public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8 { [DebuggerStepThrough] get { return TextArray[34]; } }
		/// <summary>
		/// Slot 35, paired with slot 55. The German table gives "Medien exportieren", the French
		/// one "Exporter le fichier multimédia".
		/// </summary>
		public static string Button_ExportMedia_DFE8E29E05DC4B72BB7E453EBCB400D5 { [DebuggerStepThrough] get { return TextArray[35]; } }
		/// <summary>
		/// Slot 36. The German table gives "Zeitverschiebung ändern", the French one "Modifier le
		/// décalage temporel".
		/// </summary>
		public static string Standard_ChangeTimeOffset_A9E9B69F67F14A15B2E29BE7E1658E23 { [DebuggerStepThrough] get { return TextArray[36]; } }
		/// <summary>
		/// Slot 37, the plural of slot 9. The German table gives "Keyframes hinzufügen".
		/// </summary>
		public static string Button_AddKeyframes_B3920AA20CD14AD6AE39ABCA9646DB0E { [DebuggerStepThrough] get { return TextArray[37]; } }
		/// <summary>
		/// Slot 38, paired with slot 16. English reads "Upper Field First"; simplified Chinese
		/// reads "上场优先" against "下场优先" at slot 16.
		/// </summary>
		public static string Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85 { [DebuggerStepThrough] get { return TextArray[38]; } }
		/// <summary>
		/// Slot 39. "Progressive" in English, "Progressiv" in German, "逐行扫描" in simplified and
		/// "漸進式" in traditional Chinese.
		/// </summary>
		public static string Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A { [DebuggerStepThrough] get { return TextArray[39]; } }
		/// <summary>
		/// Slot 40. The German table gives "Aufnahmedatum" and the French one "Date
		/// d'enregistrement".
		/// </summary>
		public static string Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F { [DebuggerStepThrough] get { return TextArray[40]; } }
		/// <summary>
		/// Slot 41. "Name" in English and German, "Nombre" in Spanish, "Nom" in French and "名前" in
		/// Japanese.
		/// </summary>
		public static string Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 { [DebuggerStepThrough] get { return TextArray[41]; } }
		/// <summary>
		/// Slot 42. The German table gives "Nutzer", the French one "Utilisateur".
		/// </summary>
		public static string Standard_User_38274CAD0EFC47C8BD40ABBCAAFEE284 { [DebuggerStepThrough] get { return TextArray[42]; } }
		/// <summary>
		/// Slot 43, a one-line message in every table, for example "Das gewählte Export-Laufwerk
		/// ist nicht vorhanden oder geschützt." in German.
		/// </summary>
		public static string Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE { [DebuggerStepThrough] get { return TextArray[43]; } }
		/// <summary>
		/// Slot 44. The German table gives "Fischauge entfernen", the Spanish one "Quitar ojo de
		/// pez" and the Japanese one "魚眼の除去".
		/// </summary>
		public static string Button_Defish_30A5D9B9CF5047B89138768B81D84CBD { [DebuggerStepThrough] get { return TextArray[44]; } }
		/// <summary>
		/// Slot 45. The German table gives "Vorlage anwenden", the French one "Appliquer le
		/// préréglage".
		/// </summary>
		public static string Button_ApplyPreset_0F66ADC3FF584E5F91C5FDAF7B46691A { [DebuggerStepThrough] get { return TextArray[45]; } }
		/// <summary>
		/// Slot 46. "Duration" in English, "Laufzeit" in German, "Duración" in Spanish, "时长" in
		/// simplified and "時間長度" in traditional Chinese.
		/// </summary>
		public static string Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 { [DebuggerStepThrough] get { return TextArray[46]; } }
		/// <summary>
		/// Slot 47, paired with slot 31. The German table gives "Oben/Unten" and the Japanese one
		/// "トップ/ボトム".
		/// </summary>
		public static string Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146 { [DebuggerStepThrough] get { return TextArray[47]; } }
		/// <summary>
		/// Slot 48. The German table gives "Dateiname ändern"; the numbered table returns "?48?".
		/// </summary>
		public static string Standard_ChangeFileName_B55BBDCE305748EDB47C305F17F6A9AD { [DebuggerStepThrough] get { return TextArray[48]; } }
		/// <summary>
		/// Slot 49. The German table gives "Anwendung starten"; the index must be 49 in every table
		/// for this property to stay paired with its text.
		/// </summary>
		public static string Standard_StartApplication_EC96C8D194274E808B4D5E917EC51C95 { [DebuggerStepThrough] get { return TextArray[49]; } }
		/// <summary>
		/// Slot 50. The German table gives "Medien neu ordnen".
		/// </summary>
		public static string Button_OrderMedia_C1D966D5FD3248E5993D4B0203895053 { [DebuggerStepThrough] get { return TextArray[50]; } }
		/// <summary>
		/// Slot 51, paired with slot 53. The German table gives "Dialogfenster öffnen".
		/// </summary>
		public static string Standard_OpenDialog_F07913D8FAD5404D85F0AF2A50316CF1 { [DebuggerStepThrough] get { return TextArray[51]; } }
		/// <summary>
		/// Slot 52. "Disable" in English, "Deaktivieren" in German, "Désactiver" in French, "無効" in
		/// Japanese and "停用" in traditional Chinese.
		/// </summary>
		public static string Standard_Disable_D1B663DADED04C148425AA50BB7462B6 { [DebuggerStepThrough] get { return TextArray[52]; } }
		/// <summary>
		/// Slot 53, paired with slot 51. The German table gives "Dialogfenster schließen".
		/// </summary>
		public static string Standard_CloseDialog_EC2C5CE7A8654091A53E19F9378A64B9 { [DebuggerStepThrough] get { return TextArray[53]; } }
		/// <summary>
		/// Slot 54, a two-line message. The place of "\r\n" differs by table: after "application"
		/// in English, but after "Nachdem die Codecs installiert wurden," in German.
		/// </summary>
		public static string Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD { [DebuggerStepThrough] get { return TextArray[54]; } }
		/// <summary>
		/// Slot 55, paired with slot 35. The German table gives "Medien importieren", the French
		/// one "Importer le fichier multimédia".
		/// </summary>
		public static string Button_ImportMedia_7AF162E8C2EA41F0B41FD9ACA9C99FAB { [DebuggerStepThrough] get { return TextArray[55]; } }
		/// <summary>
		/// Slot 56. "Computer" in English and German; the index must stay 56 in every table for
		/// this property to read the right text.
		/// </summary>
		public static string Standard_Computer_901842EBC4EE48579DB6DC1B4B3F5AE5 { [DebuggerStepThrough] get { return TextArray[56]; } }
		/// <summary>
		/// Slot 57. "Reset" in English, "Zurücksetzen" in German, "Restablecer" in Spanish, "Repor"
		/// in Portuguese, "Redefinir" in the ptbr table and "リセット" in Japanese.
		/// </summary>
		public static string Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86 { [DebuggerStepThrough] get { return TextArray[57]; } }
		/// <summary>
		/// Slot 58. "Audio" in most tables, "Áudio" in the Portuguese one and "オーディオ" in Japanese.
		/// </summary>
		public static string Title_Audio_B32DFBEDA8E64E27B29533292E922647 { [DebuggerStepThrough] get { return TextArray[58]; } }
		/// <summary>
		/// Slot 59. "Camera Optics" in English, "Kameraoptik" in German, "Óptica de la cámara" in
		/// Spanish and "カメラ光学装置" in Japanese.
		/// </summary>
		public static string Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A { [DebuggerStepThrough] get { return TextArray[59]; } }
		/// <summary>
		/// Slot 60. "Enabled" in English, "Aktiv" in German, "Activado" in Spanish, "有効" in
		/// Japanese and "已啟用" in traditional Chinese.
		/// </summary>
		public static string Standard_Enabled_E4A058F1FDB744C88F1490F7445E300E { [DebuggerStepThrough] get { return TextArray[60]; } }
		/// <summary>
		/// Slot 61. "Version" in English and German; the numbered table returns "?61?".
		/// </summary>
		public static string Standard_Version_C5C0D1F447CB49A79343A8BACD733909 { [DebuggerStepThrough] get { return TextArray[61]; } }
		/// <summary>
		/// Slot 62, the highest index, so every table must hold at least 63 entries or this getter
		/// throws IndexOutOfRangeException. The Italian table gives "Chiudere tutti gli altri
		/// programmi e riprovare.".
		/// </summary>
		public static string Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3 { [DebuggerStepThrough] get { return TextArray[62]; } }
	}
}
