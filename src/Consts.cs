/*
 * Holds numeric enums whose values are handed to Word calls: view types, row alignment, movement
 * units and go-to targets, the last of which IRange.GoToNext consumes.
 */
using System.Runtime.InteropServices;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector
{
    /// <summary>
    /// ComVisible(false) keeps this class and its nested enums hidden from COM clients, so only
    /// managed callers use them.
    /// </summary>
    [ComVisible(false)]
    public static class Consts
    {
        public enum WdViewType
        {
            wdNormalView = 1,
            wdOutlineView = 2,
            wdPrintView = 3,
            wdPrintPreview = 4,
            wdMasterView = 5,
            wdWebView = 6,
            wdReadingView = 7
        }

        /// <summary>
        /// IRows.Alignment is a plain int setter, so a caller casts one of these values to int, for
        /// example 1 for a centered row.
        /// </summary>
        public enum WdAlignRow
        {
            wdAlignRowLeft = 0,
            wdAlignRowCenter = 1,
            wdAlignRowRight = 2,
        }

        public enum WdUnits
        {
            wdCharacter = 1,
            wdWord = 2,
            wdSentence = 3,
            wdParagraph = 4,
            wdLine = 5,
            wdStory = 6,
            wdScreen = 7,
            wdSection = 8,
            wdColumn = 9,
            wdRow = 10,
            wdWindow = 11,
            wdCell = 12,
            wdCharacterFormatting = 13,
            wdParagraphFormatting = 14,
            wdTable = 15,
            wdItem = 16
        }

        /// <summary>
        /// Members are not in numeric order; wdGoToBookmark is the only negative value and
        /// wdGoToSection is zero, so code must not treat zero as an unset value.
        /// </summary>
        public enum WdGoToItem
        {
            wdGoToBookmark = -1,
            wdGoToComment = 6,
            wdGoToEndnote = 5,
            wdGoToEquation = 10,
            wdGoToField = 7,
            wdGoToFootnote = 4,
            wdGoToGrammaticalError = 14,
            wdGoToGraphic = 8,
            wdGoToHeading = 11,
            wdGoToLine = 3,
            wdGoToObject = 9,
            wdGoToPage = 1,
            wdGoToPercent = 12,
            wdGoToProofreadingError = 15,
            wdGoToSection = 0,
            wdGoToSpellingError = 13,
            wdGoToTable = 2
        }
    }
}
