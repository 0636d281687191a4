/*
 * Declares the language, HTTP-verb and response-kind enums that OcrSpaceManager and StringsManager
 * switch on. Member names matter at run time. ExtractText parses language names from caller text,
 * and DoOcr sends an OcrSpaceLanguages name as the language form field. PrepareWebRequest uses an
 * OcrSpaceHttpMethod name as the request verb. Renaming a member therefore changes what is
 * accepted or sent. The Description attributes hold readable language names.
 */
using System.ComponentModel;

namespace VelriNia.OCR
{

    /// <summary>
    /// The program's own language codes. StringsManager switches on them, and GetOcrSpaceLanguage
    /// maps each one to an OCR language.
    /// </summary>
    public enum VelriNiaLanguages
    {
        [Description("English")]
        en,
        [Description("German")]
        de,
        [Description("Spanish")]
        es,
        [Description("French")]
        fr,
        [Description("Dutch")]
        nl,
        [Description("Portuguese")]
        pt,
        [Description("Russian")]
        ru,
        [Description("Ukrainian")]
        uk
    }

    public enum OcrSpaceHttpMethod
    {
        GET,
        POST,
        PUT,
        PATCH,
        DELETE,
    }
    /// <summary>
    /// Member order fixes the numeric values, and Enum.TryParse in ExtractText also accepts a
    /// number string, so "0" gives ara.
    /// </summary>
    public enum OcrSpaceLanguages
    {
        [Description("Arabic")]
        ara,
        [Description("Bulgarian")]
        bul,
        [Description("Chinese (Simplified)")]
        chs,
        [Description("Chinese (Traditional)")]
        cht,
        [Description("Croatian")]
        hrv,
        [Description("Czech")]
        cze,
        [Description("Danish")]
        dan,
        [Description("Dutch")]
        dut,
        [Description("English")]
        eng,
        [Description("Finnish")]
        fin,
        [Description("French")]
        fre,
        [Description("German")]
        ger,
        [Description("Greek")]
        gre,
        [Description("Hungarian")]
        hun,
        [Description("Korean")]
        kor,
        [Description("Italian")]
        ita,
        [Description("Japanese")]
        jpn,
        [Description("Norwegian")]
        nor,
        [Description("Polish")]
        pol,
        [Description("Portuguese")]
        por,
        [Description("Russian")]
        rus,
        [Description("Slovenian")]
        slv,
        [Description("Spanish")]
        spa,
        [Description("Swedish")]
        swe,
        [Description("Turkish")]
        tur
    }
    public enum OcrSpaceResponseType
    {
        Text,
        RedirectionURL,
        Headers,
        LocationHeader,
    }
}
