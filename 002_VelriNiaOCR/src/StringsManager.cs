/*
 * Supplies the user-facing messages of the OCR code in the program's languages, chosen by the
 * static CurrentCultureName shared across the process. ExtractText returns several of them as
 * failure texts, reading them on its background thread. Each message property has the same shape:
 * a switch with one case per language, with English under both case en and default.
 */
namespace VelriNia.OCR
{
    /// <summary>
    /// Localized messages. Every property switches on CurrentCultureName at each read, so a change
    /// applies to the very next read. No property has a German case, so de gets English text. A new
    /// VelriNiaLanguages member needs a case in every property here, or it shows English.
    /// </summary>
    public static class StringsManager
    {
        /// <summary>
        /// Until a caller sets it, it holds en, the enum's first member and default value, so
        /// English is used.
        /// </summary>
        public static VelriNiaLanguages CurrentCultureName { get; set; }
        /// <summary>
        /// Fixed text, the same for every culture.
        /// </summary>
        public static string ApplicationName
        {
            get => "VelriNia OCR";
        }

        /// <summary>
        /// Besides the listed codes, an integer cast to the enum that matches no member also
        /// reaches default and gets English.
        /// </summary>
        public static string ErrorMessage
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "Mensaje de error";
                    case VelriNiaLanguages.fr: return "Message d'erreur";
                    case VelriNiaLanguages.nl: return "Foutmelding";
                    case VelriNiaLanguages.pt: return "Mensagem de erro";
                    case VelriNiaLanguages.ru: return "Ошибка";
                    case VelriNiaLanguages.uk: return "Помилка";
                    // case en has no body of its own and falls into default, so each property
                    // writes its English text once.
                    case VelriNiaLanguages.en:
                    default: return "Error message";
                }
            }
        }

        /// <summary>
        /// ExtractText returns this for non-image entries, for null or empty bytes, and for bytes
        /// that Bitmap cannot decode.
        /// </summary>
        public static string ExtractingTextHasBeenFailed
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "La extracción de texto ha fallado.";
                    case VelriNiaLanguages.fr: return "Extraction de texte a échoué.";
                    case VelriNiaLanguages.nl: return "Het extraheren van tekst is mislukt.";
                    case VelriNiaLanguages.pt: return "A extração do texto falhou.";
                    case VelriNiaLanguages.ru: return "Извлечения текста потерпело неудачу.";
                    case VelriNiaLanguages.uk: return "Вилучення тексту зазнало невдачі.";
                    case VelriNiaLanguages.en:
                    default: return "Extracting text has been failed.";
                }
            }
        }

        /// <summary>
        /// ExtractText returns this when the bytes exceed MaxFileSizeInBytes. Every translation
        /// states the 1 MB figure in its text, so changing that constant leaves these messages
        /// naming the old limit.
        /// </summary>
        public static string FileSizeIsLimited1Mb
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "El tamaño del archivo está limitado a 1 MB.";
                    case VelriNiaLanguages.fr: return "La taille du fichier est limitée à 1 MB.";
                    case VelriNiaLanguages.nl: return "De bestandsgrootte is beperkt tot 1 MB.";
                    case VelriNiaLanguages.pt: return "O tamanho do arquivo é limitado a 1 MB.";
                    case VelriNiaLanguages.ru: return "Размер файла ограничен 1 Мб.";
                    case VelriNiaLanguages.uk: return "Розмір файлу обмежений 1 Мб.";
                    case VelriNiaLanguages.en:
                    default: return "The file size is limited to 1 MB.";
                }
            }
        }

        public static string InternetIsNotAvailable
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "Internet no está disponible. Por favor, compruebe la conexión y vuelva a intentarlo.";
                    case VelriNiaLanguages.fr: return "Internet n'est pas disponible. Veuillez vérifier la connexion et réessayer.";
                    case VelriNiaLanguages.nl: return "Internet is niet beschikbaar. Controleer de verbinding en probeer het opnieuw.";
                    case VelriNiaLanguages.pt: return "Internet não está disponível. Por favor, verifique a conexão e tente novamente.";
                    case VelriNiaLanguages.ru: return "Интернет не доступен. Проверьте соединения и повторите попытку.";
                    case VelriNiaLanguages.uk: return "Інтернет не доступний. Перевірте з'єднання та повторіть спробу.";
                    case VelriNiaLanguages.en:
                    default: return "Internet is not available. Please check the connection and try again.";
                }
            }
        }

        /// <summary>
        /// ExtractText uses this as a prefix for errored responses and adds the service's message
        /// after a space. The text ends with a period, so the joined message reads as two
        /// sentences.
        /// </summary>
        public static string ResponseContainsError
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "La respuesta contiene un error.";
                    case VelriNiaLanguages.fr: return "La réponse contient une erreur.";
                    case VelriNiaLanguages.nl: return "Het antwoord bevat een fout.";
                    case VelriNiaLanguages.pt: return "A resposta contém um erro.";
                    case VelriNiaLanguages.ru: return "В ответе содержится ошибка.";
                    case VelriNiaLanguages.uk: return "У відповіді міститься помилка.";
                    case VelriNiaLanguages.en:
                    default: return "The response contains an error.";
                }
            }
        }

        /// <summary>
        /// ExtractText returns this for blank language input and for a code that is neither an
        /// OcrSpaceLanguages nor a VelriNiaLanguages name.
        /// </summary>
        public static string SelectExpectedLanguage
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "Seleccione el idioma esperado";
                    case VelriNiaLanguages.fr: return "Sélectionnez la langue attendue";
                    case VelriNiaLanguages.nl: return "Selecteer de verwachte taal";
                    case VelriNiaLanguages.pt: return "Selecione o idioma esperado";
                    case VelriNiaLanguages.ru: return "Выберите ожидаемый язык";
                    case VelriNiaLanguages.uk: return "Виберіть очікувану мову";
                    case VelriNiaLanguages.en:
                    default: return "Select expected language";
                }
            }
        }

        public static string TextWasFound
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "El texto ha sido encontrado.";
                    case VelriNiaLanguages.fr: return "Le texte a été trouvé.";
                    case VelriNiaLanguages.nl: return "De tekst is gevonden.";
                    case VelriNiaLanguages.pt: return "O texto foi encontrado.";
                    case VelriNiaLanguages.ru: return "Текст найден.";
                    case VelriNiaLanguages.uk: return "Текст знайдено.";
                    case VelriNiaLanguages.en:
                    default: return "The text has been found.";
                }
            }
        }

        public static string TextWasNotFound
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "El texto no ha sido encontrado.";
                    case VelriNiaLanguages.fr: return "Le texte n'a pas été trouvé.";
                    case VelriNiaLanguages.nl: return "De tekst is niet gevonden.";
                    case VelriNiaLanguages.pt: return "O texto não foi encontrado.";
                    case VelriNiaLanguages.ru: return "Текст не найден.";
                    case VelriNiaLanguages.uk: return "Текст не знайдено.";
                    case VelriNiaLanguages.en:
                    default: return "The text has not been found.";
                }
            }
        }

        /// <summary>
        /// ExtractText returns this when DoOcr yields null, which happens when the reply body
        /// deserializes to null.
        /// </summary>
        public static string WebServiceReturnedNull
        {
            get
            {
                switch (CurrentCultureName)
                {
                    case VelriNiaLanguages.es: return "Servicio web devuelto null.";
                    case VelriNiaLanguages.fr: return "Le service Web a renvoyé la valeur null.";
                    case VelriNiaLanguages.nl: return "Webservice geretourneerd null.";
                    case VelriNiaLanguages.pt: return "Serviço de internet retornou null.";
                    case VelriNiaLanguages.ru: return "Веб-служба вернула null.";
                    case VelriNiaLanguages.uk: return "Веб-служба повернула null.";
                    case VelriNiaLanguages.en:
                    default: return "Web service returned null.";
                }
            }
        }
    }
}
