/*
 * Picks one table of 48 interface strings for the current system language and serves each entry
 * through its own static property. The first read of any property goes through TextArray, which
 * calls CreateTextArray once and keeps the returned array in mTextArray for every later read.
 * CreateTextArray compares a four-letter language+country code first and the two-letter language
 * code second, then calls the matching builder. Every builder fills the same index with the same
 * meaning, so each accessor at the end maps one property to one fixed index across all languages.
 * With no language code a table of numbered markers is used, and any unmatched language gets
 * English.
 */
using System;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// Static only: there are no instances, and the single cached array in mTextArray is the whole
  /// state shared by all accessors.
  /// </summary>
  public static class Localize
  {
 
    /// <summary>
    /// Null until the first accessor runs, then holds the chosen table for the rest of the process;
    /// nothing resets it, so a culture change after the first read does not switch the language.
    /// </summary>
    private static string[] mTextArray;

    /// <summary>
    /// Returns a fresh 48-entry array for the detected language; every path ends in a builder call,
    /// so the result is never null. Four-letter codes are tested before two-letter ones, so a
    /// regional table wins over the generic one for the same language.
    /// </summary>
    private static string[] CreateTextArray()
    {
      // Both codes are read only here, and this method runs only while mTextArray is null, so
      // later values of these properties have no effect on the texts shown.
      string language2 = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
      string country2 = melveLia.pSystemClr.Localize.TwoLetterCountryName;
      // Example: language "pt" and country "BR" give "ptBR". C# string concatenation treats a null
      // part as empty, so "de" plus a null country gives "de", and this value itself is never
      // null.
      string language4 = language2 + country2;

      // InvariantCultureIgnoreCase makes "zhCN", "ZHCN" and "zhcn" all match, so the casing the
      // two codes arrive in does not matter.
      if (string.Equals(language4, "zhcn", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_zhcn();

      // Traditional-Chinese table for zhTW only; other zh regions fall to the two-letter zh test
      // further down.
      if (string.Equals(language4, "zhtw", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_zhtw();

      // Korea with country KR; a ko language code with any other country still reaches the same
      // builder through the two-letter test below.
      if (string.Equals(language4, "kokr", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_kokr();

      // Must stay ahead of the two-letter "pt" test: "ptBR" stops here, while "ptPT" matches none
      // of the four-letter tests and continues to the generic Portuguese builder.
      if (string.Equals(language4, "ptbr", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_ptbr();

      // From here on only the language part counts and the country is ignored, so "enGB", "enUS"
      // and "en" with no country all get the English table.
      if (string.Equals(language2, "en", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_en();

      // Any German region, for example "deAT" or "deCH", reaches this test after failing every
      // four-letter comparison and gets the same German table.
      if (string.Equals(language2, "de", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_de();

      // Spanish for every country code; there is no regional Spanish table, so "esMX" and "esES"
      // read identical texts.
      if (string.Equals(language2, "es", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_es();

      if (string.Equals(language2, "nl", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_nl();

      if (string.Equals(language2, "pl", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_pl();

      // French for every region, for example "frCA" as well as "frFR".
      if (string.Equals(language2, "fr", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_fr();

      if (string.Equals(language2, "it", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_it();

      // Reached by Portuguese outside Brazil, because "ptBR" already returned at the four-letter
      // test above.
      if (string.Equals(language2, "pt", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_pt();

      // Japanese has only this two-letter test; its table is chosen whatever the country part
      // holds.
      if (string.Equals(language2, "ja", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_ja();

      // Chinese with a country other than CN or TW, for example "zhHK", got past both four-letter
      // tests and is given the simplified-Chinese table here.
      if (string.Equals(language2, "zh", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_zhcn(); // default

      // Korean with a country other than KR, or with none, reuses the Korean table chosen above
      // for "koKR".
      if (string.Equals(language2, "ko", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_kokr(); // default
      
      // Russian is the last named language; anything that reaches the next test matched none of
      // the languages listed so far.
      if (string.Equals(language2, "ru", System.StringComparison.InvariantCultureIgnoreCase))
        return CreateTextArray_ru();


      // True only when both code parts were null or empty, since concatenation never yields null.
      // A code such as "SE" from an empty language plus a country is not empty and so falls
      // through to English, not to the markers.
      if (string.IsNullOrEmpty(language4))
        return CreateTextArray_NULL();

      // Catch-all for every other non-empty code, for example "svSE" or "trTR", so an unlisted
      // language shows English rather than the markers.
      return CreateTextArray_en(); // default
    }

    /// <summary>
    /// Fills the 48 slots with their English wording; the other builders follow the same slot
    /// order, so this is the table to read when working out which text an index means.
    /// </summary>
    private static string[] CreateTextArray_en()
    {
      // The size is fixed at 48 and must equal the highest index used by the accessors plus one; a
      // slot left unassigned in any builder would come back as null.
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      // Slot 1 is the longer hint shown with the caption in slot 6; they are read by the two
      // SmallerResolutionPermitted accessors.
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      // Caption paired with the hint in slot 10; both are read by the two HighRate accessors.
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      // Short frames-per-second unit; the builders do not all use the same letters here, so code
      // should read it through Txt_Unit_ShortFps rather than compare against a fixed string.
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "Name";
      textArray[9] = "Add";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      // Slots 11, 15 and 26 are the three field choices of the interlace option list whose heading
      // is slot 25.
      textArray[11] = "Only Top Field";
      textArray[12] = "Resolution";
      textArray[13] = "Video frame could not be read.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      // Slots 17 and 28 are the start and end marks read by Txt_Status_CutIn and
      // Txt_Status_CutOut; several builders use longer wording for them than these two words.
      textArray[17] = "In";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Standard";
      textArray[21] = "Video";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "Path";
      textArray[28] = "Out";
      // Caption paired with the two-line hint in slot 36; both are read by the two LowLatency
      // accessors.
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Source Path";
      textArray[35] = "Parameter";
      // The \r\n splits this hint into two lines wherever the control that shows it honours line
      // breaks, so translations keep the same break.
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      // Second "Name" slot, read by Txt_Standard_Name, while slot 8 is read by Txt_Status_Name;
      // keeping them separate lets a language word the two places differently.
      textArray[38] = "Name";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Duration";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      // Index 47 is the last slot; a new text goes in as index 48 in every builder, with the array
      // sizes and the loop bound in CreateTextArray_NULL raised, or its accessor throws
      // IndexOutOfRangeException.
      textArray[47] = "Remove";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "de", whatever the country; it fills all 48 slots in the same
    /// order as the English builder.
    /// </summary>
    private static string[] CreateTextArray_de()
    {
      string[] textArray = new string[48];

      textArray[0] = "Sphärisch";
      textArray[1] = "Für eine bessere Echtzei-Wiedergabe wird die Auflösung reduziert.";
      textArray[2] = "Hohe Rate";
      textArray[3] = "Zeitstempel";
      textArray[4] = "f/s";
      textArray[5] = "Anzeige: 3D Null-Tiefe";
      textArray[6] = "Kleinere Auflösung erlaubt";
      textArray[7] = "Eigenschaften";
      textArray[8] = "Name";
      textArray[9] = "Hinzufügen";
      textArray[10] = "Mit einer höheren Wiedergaberate abspielen, wenn das Video dies unterstützt.";
      textArray[11] = "Nur das obere Halbbild";
      textArray[12] = "Auflösung";
      textArray[13] = "Video-Frame konnte nicht gelesen werden.";
      textArray[14] = "Anzeige: Zoom";
      textArray[15] = "Nur das untere Halbbild";
      textArray[16] = "Zeitverschiebung";
      // The German start and end marks in slots 17 and 28 are whole words and longer than "In" and
      // "Out", so labels holding them need the room.
      textArray[17] = "Startposition";
      textArray[18] = "Bild Verpackung";
      textArray[19] = "Medium Offline";
      textArray[20] = "Standard";
      textArray[21] = "Video";
      textArray[22] = "Kameratyp";
      textArray[23] = "nach unten verschieben";
      textArray[24] = "Wiedergabe-Optionen";
      textArray[25] = "Interlace Optionen";
      textArray[26] = "Beide Halbbilder";
      textArray[27] = "Pfad";
      textArray[28] = "Endposition";
      textArray[29] = "Geringe Latenzzeit";
      textArray[30] = "Links/Rechts";
      textArray[31] = "Normale-Bildgröße";
      textArray[32] = "Vorschau Wiedergabe";
      textArray[33] = "Wiedergabe-Bildgröße";
      textArray[34] = "Quellpfad";
      textArray[35] = "Parameter";
      textArray[36] = "Veränderte Parameter werden während der Wiedergabe schneller anzeigen.\r\nDas kann die Echtzeit-Wiedergabe stören.";
      textArray[37] = "Aufnahmedatum";
      textArray[38] = "Name";
      textArray[39] = "Anzeige: Vertikal Scroll";
      textArray[40] = "Aktion";
      textArray[41] = "Laufzeit";
      textArray[42] = "Oben/Unten";
      textArray[43] = "nach oben verschieben";
      textArray[44] = "par";
      textArray[45] = "Anzeige: Horizontal Scroll";
      textArray[46] = "Wiedergabe Details anzeigen";
      textArray[47] = "Entfernen";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "es"; slot order matches the English builder index for index.
    /// </summary>
    private static string[] CreateTextArray_es()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "Para mejorar la reproducción en tiempo real, se reducirá la resolución.";
      textArray[2] = "Velocidad alta";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Resolución más pequeña permitida";
      textArray[7] = "Propiedades";
      textArray[8] = "Nombre";
      textArray[9] = "Añadir";
      textArray[10] = "Usando una mayor velocidad de reproducción si el vídeo lo admite.";
      textArray[11] = "Solo campo superior";
      textArray[12] = "Resolución";
      textArray[13] = "No se pudo leer el fotograma de vídeo.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Solo campo inferior";
      textArray[16] = "Desplazamiento de tiempo";
      // Spanish words the start and end marks in slots 17 and 28 as cut positions instead of the
      // short In/Out pair.
      textArray[17] = "Corte inicial";
      textArray[18] = "Frame Packing";
      textArray[19] = "Multimedia fuera de línea";
      textArray[20] = "Estándar";
      textArray[21] = "Vídeo";
      textArray[22] = "Camera Type";
      textArray[23] = "Mover abajo";
      textArray[24] = "Opciones de reproducción";
      textArray[25] = "Opciones de entrelazado";
      textArray[26] = "Ambos campos";
      textArray[27] = "Ruta";
      textArray[28] = "Corte final";
      textArray[29] = "Baja latencia";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Ver reproducción";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Ruta de origen";
      textArray[35] = "Parámetro";
      textArray[36] = "Mostrar parámetros modificados durante la reproducción más rápido.\r\nEsto puede interferir con la reproducción en tiempo real.";
      textArray[37] = "Recording date";
      textArray[38] = "Nombre";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Duración";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Mover arriba";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Mostrar detalles de reproducción";
      textArray[47] = "Eliminar";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "nl"; entries keep the English builder's slot order so each
    /// accessor finds the matching text.
    /// </summary>
    private static string[] CreateTextArray_nl()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "Naam";
      textArray[9] = "Toevoegen";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "Resolutie";
      textArray[13] = "Videoframe kon niet gelezen worden.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "In";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Standaard";
      textArray[21] = "Video";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "Pad";
      textArray[28] = "Out";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Bronpad";
      textArray[35] = "Parameter";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "Naam";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Duur";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "Verwijderen";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "pl"; same 48-slot layout as every other builder.
    /// </summary>
    private static string[] CreateTextArray_pl()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      // Polish uses different letters for the per-second unit in slot 4 than the English table.
      textArray[4] = "k/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "Nazwa";
      textArray[9] = "Dodaj";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "Rozdzielczość";
      textArray[13] = "Nie udało się odczytać kadru video.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "Wejście";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Standard";
      textArray[21] = "Video";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "Ścieżka";
      textArray[28] = "Wyjście";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Source Path";
      textArray[35] = "Parametr";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "Nazwa";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Czas trwania";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "Usuń";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "fr", for example "frFR" or "frCA".
    /// </summary>
    private static string[] CreateTextArray_fr()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "La résolution sera réduite pour une meilleure lecture en temps réel.";
      textArray[2] = "Haut débit";
      textArray[3] = "Horodatage";
      // French per-second unit uses its own letters in slot 4.
      textArray[4] = "i/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Résolution inférieure autorisée";
      textArray[7] = "Propriétés";
      textArray[8] = "Nom";
      textArray[9] = "Ajouter";
      textArray[10] = "Utiliser un débit de lecture plus élevé si la vidéo le prend en charge.";
      textArray[11] = "Uniquement le champ du haut";
      textArray[12] = "Résolution";
      textArray[13] = "Impossible de lire l’image vidéo.";
      textArray[14] = "Affichage : Zoom";
      textArray[15] = "Uniquement le champ du bas";
      textArray[16] = "Décalage de temps";
      textArray[17] = "In";
      textArray[18] = "Emballage d’image";
      textArray[19] = "Contenu multimédia hors ligne";
      textArray[20] = "Standard";
      textArray[21] = "Vidéo";
      textArray[22] = "Camera Type";
      textArray[23] = "Déplacer vers le bas";
      textArray[24] = "Options de lecture";
      textArray[25] = "Options d'interface";
      textArray[26] = "Les deux champs";
      textArray[27] = "Chemin";
      textArray[28] = "Out";
      textArray[29] = "Faible latence";
      textArray[30] = "Left/Right";
      textArray[31] = "Taille d’image normale";
      textArray[32] = "Aperçu de lecture";
      textArray[33] = "Lire la taille de l’image";
      textArray[34] = "Chem. source";
      textArray[35] = "Paramètre";
      textArray[36] = "Afficher plus rapidement les paramètres modifiés durant la lecture.\r\nCela peut perturber la lecture en temps réel.";
      textArray[37] = "Date d'enregistrement";
      textArray[38] = "Nom";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Durée";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Déplacer vers le haut";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Afficher les détails de la lecture";
      textArray[47] = "Supprimer";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "it"; same slot layout as the English builder.
    /// </summary>
    private static string[] CreateTextArray_it()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "Per migliorare la riproduzione in tempo reale sarà ridotta la risoluzione.";
      textArray[2] = "Alta frequenza";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Consentita risoluzione inferiore";
      textArray[7] = "Proprietà";
      textArray[8] = "Nome";
      textArray[9] = "Aggiungi";
      textArray[10] = "Utilizzo di una frequenza di riproduzione maggiore se il video lo supporta.";
      textArray[11] = "Solo campo in alto";
      textArray[12] = "Risoluzione";
      textArray[13] = "Il fotogramma video non può essere letto.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Solo campo in basso";
      textArray[16] = "Differenza orario";
      // Italian words the start and end marks in slots 17 and 28 as two-word phrases.
      textArray[17] = "In Entrata";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media offline";
      textArray[20] = "Standard";
      textArray[21] = "Video";
      textArray[22] = "Camera Type";
      textArray[23] = "Sposta giù";
      textArray[24] = "Opzioni di riproduzione";
      textArray[25] = "Opzioni di interlacciamento";
      textArray[26] = "Entrambi i campi";
      textArray[27] = "Percorso";
      textArray[28] = "In Uscita";
      textArray[29] = "Bassa latenza";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Anteprima riproduzione";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Percorso sorgente";
      textArray[35] = "Parametro";
      textArray[36] = "Mostra più velocemente i parametri modificati durante la riproduzione.\r\nQuesta impostazione può interferire con la riproduzione in tempo reale.";
      textArray[37] = "Recording date";
      textArray[38] = "Nome";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Durata";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Sposta su";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Mostra dettagli riproduzione";
      textArray[47] = "Rimuovi";


      return textArray;
    }

    /// <summary>
    /// Chosen for Portuguese with any country except BR, which is served by CreateTextArray_ptbr
    /// instead.
    /// </summary>
    private static string[] CreateTextArray_pt()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "Nome";
      textArray[9] = "Adicionar";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "Resolução";
      textArray[13] = "O frame de vídeo não pôde ser lido.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "Em";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Padrão";
      textArray[21] = "Vídeo";
      textArray[22] = "Camera Type";
      textArray[23] = "Mover para baixo";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "Caminho";
      textArray[28] = "Fora";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Ver reprodução";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Localização de origem";
      textArray[35] = "Parâmetro";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "Nome";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Duração";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Mover para cima";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "Remover";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "ja"; slot order matches the English builder so accessors index
    /// it the same way.
    /// </summary>
    private static string[] CreateTextArray_ja()
    {
      string[] textArray = new string[48];

      textArray[0] = "球状";
      textArray[1] = "リアルタイム再生を向上するには、解像度を下げてください。";
      textArray[2] = "高速";
      textArray[3] = "タイムスタンプ";
      textArray[4] = "f/s";
      textArray[5] = "ディスプレイ：3Dゼロ深度";
      textArray[6] = "より低い解像度を許可";
      textArray[7] = "プロパティ";
      textArray[8] = "名前";
      textArray[9] = "追加";
      textArray[10] = "ビデオがこれに対応している場合は、高速な再生速度を使用します。";
      textArray[11] = "上部フィーﾙドのみ";
      textArray[12] = "解像度";
      textArray[13] = "ビデオフレームを読み込むことができませんでした。";
      textArray[14] = "ディスプレイ：ズーム";
      textArray[15] = "下部フィーﾙドのみ";
      textArray[16] = "トリムオフセット";
      textArray[17] = "イン点";
      textArray[18] = "フレーム結合";
      textArray[19] = "メディアオフライン";
      textArray[20] = "標準";
      textArray[21] = "ビデオ";
      textArray[22] = "カメラタイプ";
      textArray[23] = "下へ移動";
      textArray[24] = "再生オプション";
      textArray[25] = "インタレースオプション";
      textArray[26] = "両方のフィーﾙド";
      textArray[27] = "パス";
      textArray[28] = "アウト点";
      textArray[29] = "低レイテンシー";
      textArray[30] = "左/右";
      textArray[31] = "標準イメージサイズ";
      textArray[32] = "プレビュー再生";
      textArray[33] = "イメージサイズ再生";
      textArray[34] = "素材パス";
      textArray[35] = "パラメーター";
      // Keeps the \r\n line break of slot 36 so the hint still shows on two lines.
      textArray[36] = "高速再生中に変更されたパラメータを表示します。\r\nこれはリアルタイム再生を妨害することがあります。";
      textArray[37] = "Recording date";
      textArray[38] = "名前";
      textArray[39] = "ディスプレイ：縦スクロール";
      textArray[40] = "Action";
      textArray[41] = "長さ";
      textArray[42] = "トップ/ボトム";
      textArray[43] = "上へ移動";
      textArray[44] = "par";
      textArray[45] = "ディスプレイ：横スクロール";
      textArray[46] = "詳細を表示して再生";
      textArray[47] = "除去";


      return textArray;
    }

    /// <summary>
    /// Chosen for "zhCN" and also for Chinese with any country other than TW, through the
    /// two-letter fallback in CreateTextArray.
    /// </summary>
    private static string[] CreateTextArray_zhcn()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      // Slot 4 here holds a Chinese frames-per-second unit instead of the Latin letters used
      // elsewhere.
      textArray[4] = "帧/秒";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "名称";
      textArray[9] = "添加";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "分辨率";
      textArray[13] = "无法读取视频帧。";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";

      // Start mark for slot 17; its end counterpart is slot 28 below, and both are phrased as cut
      // positions.
      textArray[17] = "剪切开始位置";

      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "标准";
      textArray[21] = "视频";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "路径";

      textArray[28] = "剪切结束位置";

      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "源路径";
      textArray[35] = "参数";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "名称";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "时长";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      // Slot 44 holds a full phrase here, where most builders keep the short unit text.
      textArray[44] = "像素宽高比";

      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "删除";


      return textArray;
    }

    /// <summary>
    /// Chosen only for the four-letter code "zhTW"; other Chinese regions get the simplified table.
    /// </summary>
    private static string[] CreateTextArray_zhtw()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "名稱";
      textArray[9] = "新增";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "解析度";
      textArray[13] = "無法讀取視訊畫格。";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "開始";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "標準";
      textArray[21] = "視訊";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "路徑";
      textArray[28] = "結束";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "來源路徑";
      textArray[35] = "參數";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "名稱";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "時間長度";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "移除";


      return textArray;
    }

    /// <summary>
    /// Serves both "koKR" and Korean with any other country, since the two-letter ko test calls
    /// this same builder.
    /// </summary>
    private static string[] CreateTextArray_kokr()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "이름";
      textArray[9] = "추가";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "해상도";
      textArray[13] = "비디오 프레임을 읽을 수 없습니다.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "입력";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Standard";
      textArray[21] = "비디오";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "경로";
      textArray[28] = "출력";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Source Path";
      textArray[35] = "매개변수";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "이름";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "기간";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "제거";


      return textArray;
    }

    /// <summary>
    /// Chosen only for "ptBR", tested before generic Portuguese, so Brazilian texts can differ from
    /// the CreateTextArray_pt table slot by slot.
    /// </summary>
    private static string[] CreateTextArray_ptbr()
    {
      string[] textArray = new string[48];

      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      // The Brazilian table's per-second unit in slot 4 uses different letters than the generic
      // Portuguese one.
      textArray[4] = "q/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "Nome";
      textArray[9] = "Adicionar";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "Resolução";
      textArray[13] = "Não foi possível ler o fotograma do vídeo.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "Corte inicial";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Padrão";
      textArray[21] = "Vídeo";
      textArray[22] = "Camera Type";
      textArray[23] = "Mover para baixo";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "Localização";
      textArray[28] = "Corte final";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Ver reprodução";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Localização de origem";
      textArray[35] = "Parâmetro";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "Nome";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Duração";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Mover para cima";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "Remover";


      return textArray;
    }

    /// <summary>
    /// Chosen for any language code "ru"; because it is its own table, editing it changes no other
    /// language.
    /// </summary>
    private static string[] CreateTextArray_ru() {
      string[] textArray = new string[48];
      textArray[0] = "Spherical";
      textArray[1] = "For a better real time playback the resolution will be reduced.";
      textArray[2] = "High Rate";
      textArray[3] = "Time Stamp";
      textArray[4] = "f/s";
      textArray[5] = "Display: 3D Zero Depth";
      textArray[6] = "Smaller resolution permitted";
      textArray[7] = "Properties";
      textArray[8] = "Name";
      textArray[9] = "Add";
      textArray[10] = "Using a higher playback rate if the video supports this.";
      textArray[11] = "Only Top Field";
      textArray[12] = "Resolution";
      textArray[13] = "Video frame could not be read.";
      textArray[14] = "Display: Zoom";
      textArray[15] = "Only Bottom Field";
      textArray[16] = "Time Offset";
      textArray[17] = "In";
      textArray[18] = "Frame Packing";
      textArray[19] = "Media Offline";
      textArray[20] = "Standard";
      textArray[21] = "Video";
      textArray[22] = "Camera Type";
      textArray[23] = "Move Down";
      textArray[24] = "Playback Options";
      textArray[25] = "Interlace Options";
      textArray[26] = "Both Fields";
      textArray[27] = "Path";
      textArray[28] = "Out";
      textArray[29] = "Low latency";
      textArray[30] = "Left/Right";
      textArray[31] = "Normal Image Size";
      textArray[32] = "Preview Playback";
      textArray[33] = "Playback Image Size";
      textArray[34] = "Source Path";
      textArray[35] = "Parameter";
      textArray[36] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
      textArray[37] = "Recording date";
      textArray[38] = "Name";
      textArray[39] = "Display: Vertical Scroll";
      textArray[40] = "Action";
      textArray[41] = "Duration";
      textArray[42] = "Top/Bottom";
      textArray[43] = "Move Up";
      textArray[44] = "par";
      textArray[45] = "Display: Horizontal Scroll";
      textArray[46] = "Playback show details";
      textArray[47] = "Remove";
      return textArray;
    }

    /// <summary>
    /// Used only when no language code is available; each slot shows its own index so a screen
    /// reveals which slot every control reads.
    /// </summary>
    private static string[] CreateTextArray_NULL()
    {
      string[] textArray = new string[48];

      // The bound 48 must match the builders' array size; for example i = 17 gives "?17?", the
      // marker shown where the cut-in label would be.
      for (int i = 0; i < 48; i++)
        textArray[i] = string.Format("?{0}?", i);

      return textArray;
    }

    /// <summary>
    /// Single entry point for all accessors: builds the table on first use and returns the cached
    /// array on every later call; the result is never null, because every builder returns an array.
    /// </summary>
    private static string[] TextArray
    {
      get
      {
        // Builds at most once per stored array; since the builders never return null, the check
        // stays false after the first call.
        if (mTextArray == null)
          mTextArray = CreateTextArray();
        return mTextArray;
      }
    }

    /// <summary>
    /// Every accessor indexes the shared table with a fixed slot number, so whichever accessor is
    /// read first triggers the language choice for all of them.
    /// </summary>
    public static string Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC { [DebuggerStepThrough] get => TextArray[0]; }
    /// <summary>
    /// Reads the hint in slot 1, the partner of the caption read by
    /// Txt_Button_SmallerResolutionPermitted at slot 6.
    /// </summary>
    public static string Txt_ToolTip_SmallerResolutionPermitted_CAB05B0E123B4E2FBC9016860ECED674 { [DebuggerStepThrough] get => TextArray[1]; }
    public static string Txt_Button_HighRate_7E9CE20FF4034E7B9E84FC75EA1511FF { [DebuggerStepThrough] get => TextArray[2]; }
    public static string Txt_Standard_TimeStamp_B466181097E9459DAE70D2CAD6F7F6A1 { [DebuggerStepThrough] get => TextArray[3]; }
    /// <summary>
    /// Returns the language's frames-per-second unit from slot 4, which differs between tables.
    /// </summary>
    public static string Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755 { [DebuggerStepThrough] get => TextArray[4]; }
    public static string Txt_ListOption_Display3DZeroDepth_B3B48A1EA13749978EAF0F5072CF0733 { [DebuggerStepThrough] get => TextArray[5]; }
    public static string Txt_Button_SmallerResolutionPermitted_76C3DA2314674FDFBBFD74E23CF4AA40 { [DebuggerStepThrough] get => TextArray[6]; }
    public static string Txt_Button_Properties_2271A02442BB41B3A42E7A0F15269FF3 { [DebuggerStepThrough] get => TextArray[7]; }
    /// <summary>
    /// Slot 8; a separate slot from Txt_Standard_Name at 38, although both hold the same word in
    /// every table.
    /// </summary>
    public static string Txt_Status_Name_7422BD323035441BA283237680AD7490 { [DebuggerStepThrough] get => TextArray[8]; }
    public static string Txt_Button_Add_BEE54634A36D465A80F5B2D9C795CAD4 { [DebuggerStepThrough] get => TextArray[9]; }
    public static string Txt_ToolTip_HighRate_8D4D7C3B9DCA4395B09213C7E3EE99FD { [DebuggerStepThrough] get => TextArray[10]; }
    public static string Txt_ListOption_OnlyTopField_C45F0840129C45408D34CADA02BDF8EE { [DebuggerStepThrough] get => TextArray[11]; }
    public static string Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65 { [DebuggerStepThrough] get => TextArray[12]; }
    /// <summary>
    /// Slot 13 holds a complete sentence with a final full stop, ready to show as a message text.
    /// </summary>
    public static string Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776 { [DebuggerStepThrough] get => TextArray[13]; }
    public static string Txt_ListOption_DisplayZoom_F65F104D50AF4254AD3FFEE06F8ADDF2 { [DebuggerStepThrough] get => TextArray[14]; }
    public static string Txt_ListOption_OnlyBottomField_26F9EB502BE64C2BA34110EAD274C9EA { [DebuggerStepThrough] get => TextArray[15]; }
    public static string Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0 { [DebuggerStepThrough] get => TextArray[16]; }
    /// <summary>
    /// Start mark from slot 17, paired with Txt_Status_CutOut at slot 28.
    /// </summary>
    public static string Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B { [DebuggerStepThrough] get => TextArray[17]; }
    public static string Txt_Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8 { [DebuggerStepThrough] get => TextArray[18]; }
    public static string Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86 { [DebuggerStepThrough] get => TextArray[19]; }
    public static string Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 { [DebuggerStepThrough] get => TextArray[20]; }
    public static string Txt_Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC { [DebuggerStepThrough] get => TextArray[21]; }
    public static string Txt_Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6 { [DebuggerStepThrough] get => TextArray[22]; }
    public static string Txt_Button_MoveDown_824FC97166964660891CA1E713D2B43D { [DebuggerStepThrough] get => TextArray[23]; }
    public static string Txt_Standard_PlaybackOptions_6CB29176E4B54F0A8DF3A3636BFCF92F { [DebuggerStepThrough] get => TextArray[24]; }
    public static string Txt_Standard_InterlaceOptions_CE42F07A034C4560A1164E43B4B25DAA { [DebuggerStepThrough] get => TextArray[25]; }
    public static string Txt_ListOption_BothFields_E465A07EC58643D0BA0E8C1D223BB79A { [DebuggerStepThrough] get => TextArray[26]; }
    public static string Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3 { [DebuggerStepThrough] get => TextArray[27]; }
    public static string Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA { [DebuggerStepThrough] get => TextArray[28]; }
    public static string Txt_Button_LowLatency_ACD09884A79A4AD995B94C5A0290F9C2 { [DebuggerStepThrough] get => TextArray[29]; }
    public static string Txt_Standard_Left_Right_EE80BD8D831D431692F6275561A356FF { [DebuggerStepThrough] get => TextArray[30]; }
    public static string Txt_Status_PauseImageSize_A6098D93CB0E459EB37F216CCCC3C6A1 { [DebuggerStepThrough] get => TextArray[31]; }
    public static string Txt_Status_PreviewPlayback_AF486C9C7976476B8361C3E336988867 { [DebuggerStepThrough] get => TextArray[32]; }
    public static string Txt_Status_PlaybackImageSize_C0BC0F9F2B154C17AA3AA148C3475344 { [DebuggerStepThrough] get => TextArray[33]; }
    public static string Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9 { [DebuggerStepThrough] get => TextArray[34]; }
    public static string Txt_Standard_Parameter_27C394A11E8844B79AD0297DA5FE3B18 { [DebuggerStepThrough] get => TextArray[35]; }
    /// <summary>
    /// Slot 36 holds the two-line hint with its \r\n break, the partner of the LowLatency caption
    /// in slot 29.
    /// </summary>
    public static string Txt_ToolTip_LowLatency_73E564A7B93D4A35863F2A331E3ACF8E { [DebuggerStepThrough] get => TextArray[36]; }
    public static string Txt_Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F { [DebuggerStepThrough] get => TextArray[37]; }
    public static string Txt_Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 { [DebuggerStepThrough] get => TextArray[38]; }
    public static string Txt_ListOption_DisplayVerticalScroll_D2D277B32A714B19A2C016005D263EC9 { [DebuggerStepThrough] get => TextArray[39]; }
    public static string Txt_Standard_Action_B9AC41BBA4A04828962B0BD91CC1E407 { [DebuggerStepThrough] get => TextArray[40]; }
    public static string Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 { [DebuggerStepThrough] get => TextArray[41]; }
    public static string Txt_Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146 { [DebuggerStepThrough] get => TextArray[42]; }
    public static string Txt_Button_MoveUp_E71CB7D7492C4EEEAEA80A582443FA1C { [DebuggerStepThrough] get => TextArray[43]; }
    /// <summary>
    /// Slot 44, short "par" in most tables but a longer phrase in the simplified-Chinese one.
    /// </summary>
    public static string Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A { [DebuggerStepThrough] get => TextArray[44]; }
    public static string Txt_ListOption_DisplayHorizontalScroll_EAD3C3ED59584E5F8AFC33321A8A863C { [DebuggerStepThrough] get => TextArray[45]; }
    public static string Txt_Button_PlaybackShowDetails_E6EEE0EE53164B6AABF1FB53681D0F46 { [DebuggerStepThrough] get => TextArray[46]; }
    /// <summary>
    /// Slot 47 is the highest index read, which is why every builder allocates exactly 48 entries.
    /// </summary>
    public static string Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78 { [DebuggerStepThrough] get => TextArray[47]; }
  }
}
