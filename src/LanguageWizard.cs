/*
 * Chooses the display language and the matching TextMeshPro font and outline material, and looks
 * up localized strings in generated table classes. The currentLanguage property loads the choice
 * lazily from PlayerPrefs and falls back to the device language; its setter stores a column index
 * rather than the enum value. That index, from GetCurrentLanguageRowID, selects the string column
 * in every table lookup below, so its language order must match the column order of the tables.
 * Fonts and materials are loaded from Resources on first use and cached in static fields.
 */
using Google2u;
using TMPro;
using UnityEngine;

public static class LanguageWizard
{
    private static bool dataLoaded = false;
    /// <summary>
    /// Reading this field directly skips the lazy load; go through currentLanguage to get the saved
    /// choice.
    /// </summary>
    public static SystemLanguage _currentLanguage = SystemLanguage.English;

    static TMP_FontAsset _genericFont;
    static TMP_FontAsset GenericFont
    {
        get
        {
            // The asset is cached after the first load; Resources.Load returns null for a missing
            // asset, so a missing asset is looked up again on every access.
            if(_genericFont == null)
            {
                _genericFont =  Resources.Load<TMP_FontAsset>("FixedFonts/FinkHeavy SDF");
            }

            return _genericFont;
        }
    }

    static Material _outlineMaterial;
    static Material outlineMaterial
    {
        get
        {
            if (_outlineMaterial == null)
            {
                // Uses the same path as GenericFont, requested as a Material.
                _outlineMaterial = Resources.Load<Material>("FixedFonts/FinkHeavy SDF");
            }

            return _outlineMaterial;
        }
    }

    static TMP_FontAsset _chineseTraditionalFont;
    static TMP_FontAsset ChineseTraditionalFont
    {
        get
        {
            if (_chineseTraditionalFont == null)
            {
                _chineseTraditionalFont = Resources.Load<TMP_FontAsset>("FixedFonts/CHTrad");
            }

            return _chineseTraditionalFont;
        }
    }

    static Material _ChineseTraditionalMaterial;
    static Material ChineseTraditionalMaterial
    {
        get
        {
            if (_ChineseTraditionalMaterial == null)
            {
                _ChineseTraditionalMaterial = Resources.Load<Material>("FixedFonts/CHTrad");
            }

            return _ChineseTraditionalMaterial;
        }
    }

    static TMP_FontAsset _chineseSimplifiedFont;
    static TMP_FontAsset ChineseSimplifiedFont
    {
        get
        {
            if (_chineseSimplifiedFont == null)
            {
                _chineseSimplifiedFont = Resources.Load<TMP_FontAsset>("FixedFonts/CHSimp");
            }

            return _chineseSimplifiedFont;
        }
    }

    static Material _ChineseSimplifiedMaterial;
    static Material ChineseSimplifiedMaterial
    {
        get
        {
            if (_ChineseSimplifiedMaterial == null)
            {
                // Unlike the traditional Chinese pair, the material path here differs from the
                // font path.
                _ChineseSimplifiedMaterial = Resources.Load<Material>("FixedFonts/CHSimp2");
            }

            return _ChineseSimplifiedMaterial;
        }
    }

    static TMP_FontAsset _cyrillicFont;
    static TMP_FontAsset  CyrillicFont
    {
        get
        {
            if (_cyrillicFont == null)
            {
                _cyrillicFont = Resources.Load<TMP_FontAsset>("FixedFonts/Cyr");
            }

            return _cyrillicFont;
        }
    }

    static Material _CyrMat;
    static Material CyrMat
    {
        get
        {
            if (_CyrMat == null)
            {
                _CyrMat = Resources.Load<Material>("FixedFonts/Cyr2");
            }

            return _CyrMat;
        }
    }

    public static TMP_FontAsset GetCurrentFont()
    {
        // Chinese and ChineseSimplified share one font; any language not listed, Spanish and
        // Portuguese included, uses the generic font.
        switch (currentLanguage)
        {
            case SystemLanguage.ChineseTraditional:
                return ChineseTraditionalFont;

            case SystemLanguage.Chinese:
                return ChineseSimplifiedFont;

            case SystemLanguage.ChineseSimplified:
                return ChineseSimplifiedFont;

            case SystemLanguage.Russian:
                return CyrillicFont;

            default:
                return GenericFont;

        }
    }

    public static void SetGenericOutline(TextMeshProUGUI asset)
    {
        asset.font = GenericFont;
        asset.fontMaterial = outlineMaterial;
    }

    public static void SetGenericOutline(TextMeshPro asset)
    {
        asset.font = GenericFont;
        asset.fontMaterial = outlineMaterial;
    }

    public static void SetLocalizedOutline(TextMeshProUGUI asset)
    {
        asset.font = GetCurrentFont();
        asset.fontMaterial = GetOutlinedMaterial();
    }

    public static void SetLocalizedOutline(TextMeshPro asset)
    {
        asset.font = GetCurrentFont();
        asset.fontMaterial = GetOutlinedMaterial();
    }

    /// <summary>
    /// Mirrors GetCurrentFont case by case so that a label's font and material come from the same
    /// family; a new language has to be added to both switches.
    /// </summary>
    public static Material GetOutlinedMaterial()
    {
        switch (currentLanguage)
        {
            case SystemLanguage.ChineseTraditional:
                return ChineseTraditionalMaterial;

            case SystemLanguage.ChineseSimplified:
                return ChineseSimplifiedMaterial;

            case SystemLanguage.Chinese:
                return ChineseSimplifiedMaterial;

            case SystemLanguage.Russian:
                return CyrMat;

            default:
                return outlineMaterial;
        }
    }

    /// <summary>
    /// PlayerPrefs is read only on the first get; a later change to the stored key is not seen
    /// unless the setter runs.
    /// </summary>
    public static SystemLanguage currentLanguage
    {
        get
        {
            if (dataLoaded == false)
            {
                if (PlayerPrefs.HasKey("CURRENT_LANGUAGE"))
                {
                    // The stored value is a column index, not a SystemLanguage number, so it is
                    // turned back into a language through getLanguage.
                    _currentLanguage = getLanguage(PlayerPrefs.GetInt("CURRENT_LANGUAGE"));
                }
                else
                {
                    // With no saved choice the device language is used as it is, even one with no
                    // table column; GetCurrentLanguageRowID then maps it to column 0.
                    _currentLanguage = Application.systemLanguage;
                }

                Debug.Log("Loaded Language : " + _currentLanguage);

                dataLoaded = true;
            }

            return _currentLanguage;
        }

        set
        {
            // Setting dataLoaded stops a later get from replacing this value with the saved one.
            _currentLanguage = value;
            dataLoaded = true;
            // Saves the column index: Chinese, for example, is stored as 3 and reloads as
            // ChineseSimplified.
            PlayerPrefs.SetInt("CURRENT_LANGUAGE", GetCurrentLanguageRowID());
        }
    }


    /// <summary>
    /// Maps the current language to the column that every string lookup uses; Chinese and
    /// ChineseSimplified both give 3, and unlisted languages fall back to 0.
    /// </summary>
    public static int GetCurrentLanguageRowID()
    {
        switch (currentLanguage)
        {
            case SystemLanguage.English:
                return 0;

            case SystemLanguage.Spanish:
                return 1;

            case SystemLanguage.Portuguese:
                return 2;

            case SystemLanguage.ChineseSimplified:
                return 3;

            case SystemLanguage.Chinese:
                return 3;

            case SystemLanguage.ChineseTraditional :
                return 4;

            case SystemLanguage.Russian:
                return 5;

            default:
                return 0;

        }
    }

    /// <summary>
    /// Inverse of GetCurrentLanguageRowID for 0 to 5; any other number gives English.
    /// </summary>
    public static SystemLanguage getLanguage(int ID)
    {
        switch (ID)
        {
            case 0:
                return SystemLanguage.English;

            case 1:
                return SystemLanguage.Spanish;

            case 2:
                return SystemLanguage.Portuguese;

            case 3:
                return SystemLanguage.ChineseSimplified;

            case 4:
                return SystemLanguage.ChineseTraditional;

            case 5:
                return SystemLanguage.Russian;

            default:
                return SystemLanguage.English;
        }
    }

    public static void setCurrentLangaugeByID(int ID)
    {
        currentLanguage = getLanguage(ID);
    }

    public static string GetItemDescription(int id)
    {
        // The book comes from RecipesManager rather than from a parameter as in GetItemName; a
        // book not listed gives an empty string.
        switch (RecipesManager.currentBook)
        {
            case Books.Book_1:

                Book_1Row book_1Row = Book_1.Instance.Rows[id];
                // Description tables have four leading columns, so language column n is read at n
                // + 4; Russian (5), for example, reads index 9.
                return book_1Row.GetStringDataByIndex(GetCurrentLanguageRowID() + 4);

            case Books.Book_2:

                Book_2Row book_2Row = Book_2.Instance.Rows[id];
                return book_2Row.GetStringDataByIndex(GetCurrentLanguageRowID() + 4);

            case Books.Book_3:

                Book_3Row book_3Row = Book_3.Instance.Rows[id];
                return book_3Row.GetStringDataByIndex(GetCurrentLanguageRowID() + 4);

            case Books.Book_4:

                Book_4Row book_4Row = Book_4.Instance.Rows[id];
                return book_4Row.GetStringDataByIndex(GetCurrentLanguageRowID() + 4);

            case Books.Book_5:

                Book_5Row book_5Row = Book_5.Instance.Rows[id];
                return book_5Row.GetStringDataByIndex(GetCurrentLanguageRowID() + 4);


            case Books.Book_6:

                Book_6Row book_6Row = Book_6.Instance.Rows[id];
                return book_6Row.GetStringDataByIndex(GetCurrentLanguageRowID() + 4);


            default:
                return string.Empty;
        }
    }


    public static string GetItemName(int id, Books Book)
    {
        Debug.Log(GetCurrentLanguageRowID());
        switch (Book)
        {
            case Books.Book_1:

                Book_1_NamesRow book_1Row = Book_1_Names.Instance.Rows[id];
               // Name tables start their language columns at 0, so the row ID is used with no
               // offset.
               return book_1Row.GetStringDataByIndex(GetCurrentLanguageRowID());

            case Books.Book_2:

                Book_2_NamesRow book_2Row = Book_2_Names.Instance.Rows[id];
                return book_2Row.GetStringDataByIndex(GetCurrentLanguageRowID());

            case Books.Book_3:

                Book_3_NamesRow book_3Row = Book_3_Names.Instance.Rows[id];
                return book_3Row.GetStringDataByIndex(GetCurrentLanguageRowID());

            case Books.Book_4:
                Book_4_NamesRow book_4Row = Book_4_Names.Instance.Rows[id];
                return book_4Row.GetStringDataByIndex(GetCurrentLanguageRowID());

            case Books.Book_5:

                Book_5_NamesRow book_5Row = Book_5_Names.Instance.Rows[id];
                return book_5Row.GetStringDataByIndex(GetCurrentLanguageRowID());

            case Books.Book_6:

                Book_6_NamesRow book_6Row = Book_6_Names.Instance.Rows[id];
                return book_6Row.GetStringDataByIndex(GetCurrentLanguageRowID());

            default:
                return string.Empty;
        }
    }
    public static string GetGameText(Game.rowIds id)
    {
        GameRow gameRow = Game.Instance.GetRow(id);
        return gameRow.GetStringDataByIndex(GetCurrentLanguageRowID());
    }

    public static string GetAlchemistName(int ID)
    {
        AlchemistsRow alchemistsRow = Alchemists.Instance.GetRow((Alchemists.rowIds)ID);
        return alchemistsRow.GetStringDataByIndex(GetCurrentLanguageRowID());
    }

    public static string GetBookName(int ID)
    {
        BooksRow booksRow = Google2u.Books.Instance.GetRow((Google2u.Books.rowIds)ID);
        return booksRow.GetStringDataByIndex(GetCurrentLanguageRowID());
    }

    public static string GetRandomSpeechBubble()
    {


        // The integer Random.Range excludes its upper bound, so a roll of 1 to 6 picks a general
        // bubble and 7 to 9 a skin-specific one, about two thirds against one third.
        if (Random.Range(1, 10) < 7)
        {
            // The row count comes from the rowIds enum, so the range covers every generated row
            // while keeping its maximum exclusive.
            Speech_BubblesRow speech_BubblesRow = Speech_Bubbles.Instance.GetRow((Speech_Bubbles.rowIds)Random.Range(0, System.Enum.GetNames(typeof(Speech_Bubbles.rowIds)).Length));
            return speech_BubblesRow.GetStringDataByIndex(GetCurrentLanguageRowID());
        }
        else
        {
            return GetSpeechBubble(Random.Range(0, 3));
        }
    }


    public static string GetSpeechBubble(int position)
    {
        // Each skin owns three consecutive rows; skin 2, for example, uses rows 6, 7 and 8, and
        // position picks one of them.
        int firstBubbleRow = WizardSkinManager.SkinID * 3;

        Alchemists_BubblesRow alchemists_BubblesRow = Alchemists_Bubbles.Instance.GetRow((Alchemists_Bubbles.rowIds)firstBubbleRow + position);

        return alchemists_BubblesRow.GetStringDataByIndex(GetCurrentLanguageRowID());
    }
}
