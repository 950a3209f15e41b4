/*
 * Declares the managed contract for the part of the Word object model the connector exposes,
 * reaching from the application down through documents, ranges, tables, fonts and page setup.
 * Every interface carries a Guid, and most members carry a DispId so calls can be bound by
 * dispatch id. The wrapper classes shown implement these interfaces by forwarding members by name
 * through DynamicLink, and they return new wrappers for child objects. Callers start at
 * IApplication, move to IDocuments and IDocument, then work through ranges and collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanrinix.DynamicLinker;
using System.Runtime.InteropServices;
using System.Collections;

namespace Lanrinix.WordConnector.Interfaces
{
    /// <summary>
    /// This is the root of the object graph; because it extends IDisposable, whoever obtains an
    /// application should dispose it when finished.
    /// </summary>
    [Guid("8E2BA37E-4F94-3FB3-8F91-1884BFF333FE")]
    public interface IApplication : IDisposable
    {
        [DispId(1)]
        IDocuments Documents { get; }
        [DispId(2)]
        Boolean Visible { get; set; }
        /// <summary>
        /// ScreenUpdating and DisplayAlerts are write-only here, so their current state cannot be
        /// read back through this interface.
        /// </summary>
        [DispId(3)]
        Boolean ScreenUpdating { set; }
        [DispId(4)]
        IDocument ActiveDocument { get; }
        [DispId(5)]
        Boolean DisplayAlerts { set; }
        [DispId(6)]
        void Quit();
        [DispId(7)]
        void Activate();
    }

    /// <summary>
    /// Index and Name are settable on this contract, while Empty is read-only here, although the
    /// Bookmark wrapper also defines a setter for it.
    /// </summary>
    [Guid("62340C89-D6FE-32DF-8279-16A52AD0D1AD")]
    public interface IBookmark
    {
        [DispId(1)]
        int Index { get; set; }
        [DispId(2)]
        String Name { get; set; }
        [DispId(3)]
        IRange Range { get; set; }
        [DispId(4)]
        Boolean Empty { get; }
    }
    
    [Guid("D445E25F-6C67-3588-AB29-DBF382AFBDAC")]
    public interface IBookmarks
    {
        /// <summary>
        /// DispId 0 makes the integer indexer the default member; the name lookup beside it uses
        /// DispId 1 instead.
        /// </summary>
        [DispId(0)]
        IBookmark this[int Index] { get; }
        [DispId(1)]
        IBookmark this[String Name] { get; }
        [DispId(2)]
        Boolean ShowHidden { get; set; }
        [DispId(3)]
        int Count { get; }
        /// <summary>
        /// Add binds a new bookmark name to an existing range, and the Bookmarks wrapper requires
        /// that range to be its Range wrapper type.
        /// </summary>
        [DispId(4)]
        IBookmark Add(String name, IRange range);
        /// <summary>
        /// Exists lets a caller test a name before using the string indexer with a name that may be
        /// absent.
        /// </summary>
        [DispId(5)]
        Boolean Exists(String name);
    }

    [Guid("11848EB0-7E10-4cde-B4EC-0D33FCD514B6")]
    public interface ICell
    {
        [DispId(1)]
        IRange Range { get; }
    }
    
    [Guid("F8397D95-80F9-4e99-A0A3-BE4EBBCEAC67")]
    public interface ICells
    {
        /// <summary>
        /// In the OO Cells wrapper this index counts from 1 and is turned into a zero-based row
        /// before the lookup.
        /// </summary>
        [DispId(0)]
        ICell this[int Index] { get; }
    }
    
    [Guid("90BC4459-0D4C-3E1A-A9F5-3CE974F8F4B3")]
    public interface ICharacters
    {
        [DispId(1)]
        IFont Font { get; }
        /// <summary>
        /// Last returns a range rather than a character object, so formatting it goes through
        /// IRange.Font.
        /// </summary>
        [DispId(2)]
        IRange Last { get; }
    }
    
    [Guid("F4708532-E707-4867-BB8D-10A50FC41A03")]
    public interface IColumn
    {
        [DispId(1)]
        ICells Cells { get; }
    }
    
    [Guid("5EECE3F5-52DC-4758-B8B9-785CAE1C11D1")]
    public interface IColumns
    {
        [DispId(0)]
        IColumn this[int Index] { get; }
    }
    
    [Guid("B0E8A22C-6C56-30C3-8386-12189C79A3E9")]
    public interface IContent
    {
        [DispId(1)]
        void Paste();
    }
    
    /// <summary>
    /// This is the central document contract: Range() covers the whole document, while Range(start,
    /// end) builds a range between two positions of the kind IRange.Start and IRange.End report.
    /// </summary>
    [Guid("2932259A-B91F-3720-8833-92FD47AAD442")]
    public interface IDocument
    {
        [DispId(1)]
        IRange Range();
        [DispId(2)]
        IRange Range(int start, int end);
        [DispId(3)]
        IDocumentProperties CustomDocumentProperties { get; }
        /// <summary>
        /// Saved is write-only; setting it marks the document's saved state without writing a file.
        /// </summary>
        [DispId(4)]
        Boolean Saved { set; }
        [DispId(5)]
        void Save(String path);
        /// <summary>
        /// AddInDocument returns an IRange, while AddInDocumentEnd and InsertFile return nothing,
        /// so only AddInDocument lets a caller keep working on its result.
        /// </summary>
        [DispId(6)]
        IRange AddInDocument(String path);
        [DispId(7)]
        void AddInDocumentEnd(String path);
        /// <summary>
        /// Close has a parameterless form and a form taking SaveChanges; they carry different
        /// DispIds, 8 and 25, so dispatch can tell them apart.
        /// </summary>
        [DispId(8)]
        void Close();
        [DispId(9)]
        IApplication Parent { get; }
        [DispId(10)]
        INames Names { get; }
        [DispId(11)]
        IBookmarks Bookmarks { get; }
        [DispId(12)]
        ISentences Sentences{ get; }
        [DispId(13)]
        IWords Words { get; }
        [DispId(14)]
        IFields Fields { get; }
        [DispId(15)]
        IContent Content { get; }
        /// <summary>
        /// GoToBookMark takes an IBookmark object rather than a name, so a caller looks the
        /// bookmark up through Bookmarks first.
        /// </summary>
        [DispId(16)]
        void GoToBookMark(IBookmark bm);
        [DispId(17)]
        void SaveAs(String FileName);
        [DispId(18)]
        ICharacters Characters { get; }
        [DispId(19)]
        ISections Sections { get; }
        [DispId(20)]
        IPageSetup PageSetup { get; }
        [DispId(21)]
        ITables Tables { get; }
        [DispId(22)]
        IParagraphs Paragraphs { get; }
        [DispId(23)]
        IWindow ActiveWindow { get; }
        /// <summary>
        /// ComputeStatistics takes the statistic kind as a plain int and returns a 64-bit count.
        /// </summary>
        [DispId(24)]
        Int64 ComputeStatistics(int Statistic);
        [DispId(25)]
        void Close(Boolean SaveChanges);
        [DispId(26)]
        void InsertFile(String FileName);
        [DispId(27)]
        IShapes Shapes { get; }
    }
    
    [Guid("91068F51-4173-31C2-AA18-29E50657DCE7")]
    public interface IDocumentProperties
    {
        /// <summary>
        /// type, value and linkSource are typed Object, so callers can pass any value here,
        /// including Missing.Value for arguments they leave out.
        /// </summary>
        [DispId(1)]
        IDocumentProperty Add(String name, Boolean linkToContent, Object type, Object value, Object linkSource);
        [DispId(2)]
        int Count { get; }
        [DispId(3)]
        IDocumentProperty this[int index] { get; }
    }
    
    [Guid("0B4DF11A-F78E-3901-AECE-747338E67A5A")]
    public interface IDocumentProperty
    {
        [DispId(1)]
        Object Value { get; set; }
        [DispId(2)]
        void Delete();
        [DispId(3)]
        string Name { get; set; }
        /// <summary>
        /// Type here is System.Type, because the file imports System and declares no other Type.
        /// </summary>
        [DispId(4)]
        Type Type { get; set; }
    }
    
    /// <summary>
    /// This extends the non-generic IEnumerable, so foreach over documents yields elements typed
    /// object that the caller must cast.
    /// </summary>
    [Guid("77F9FFBD-B30D-4e6b-B808-B9ABB7DF5F6C")]
    public interface IDocuments : IEnumerable
    {
        [DispId(1)]
        IDocument Add(String Template);
        [DispId(2)]
        IDocument Add();
        [DispId(3)]
        int Count { get; }
        [DispId(4)]
        IDocument this[int Index] { get; }
        [DispId(5)]
        IDocument this[string Name] { get; }
    }
    
    [Guid("9D97E306-74B5-3DDE-B835-E13E08714236")]
    public interface IField
    {
        [DispId(1)]
        String Data { get; }
        [DispId(2)]
        IRange Result { get; }
    }
    
    [Guid("FE4C992C-2999-338F-8A54-59C04EB8103B")]
    public interface IFields
    {
        [DispId(1)]
        int Count { get; }
        [DispId(2)]
        IField this[int index] { get; }
        [DispId(3)]
        void Update();
    }

    [Guid("186B927B-AB32-3C59-BE98-0834E6967CE6")]
    public interface IFont
    {
        [DispId(1)]
        int Size { get; set; }
        [DispId(2)]
        Boolean Bold { get; set; }
        [DispId(3)]
        Boolean Italic { get; set; }
        /// <summary>
        /// Underline is write-only and typed Object, so the underline style is passed untyped.
        /// </summary>
        [DispId(4)]
        Object Underline { set; }
        [DispId(5)]
        String Name { get; set; }
        /// <summary>
        /// Color is typed object rather than int, so callers cast whatever value the implementing
        /// wrapper returns.
        /// </summary>
        [DispId(6)]
        object Color { get; set; }
    } 
    
    [Guid("C113E10B-5BE2-42a6-B8A3-B6BDF2C9DBE8")]
    public interface IHeader
    {
        [DispId(1)]
        IRange Range { get; }
    }
    
    [Guid("59CD69FB-07B3-4535-9EEA-638FAEAFE97E")]
    public interface IHeaders
    {
        [DispId(0)]
        IHeader this[int Index] { get; }
    }
    
    /// <summary>
    /// IInlineShape declares no members, so the result of AddPicture can only be held as a handle
    /// and not inspected.
    /// </summary>
    [Guid("D34C35B0-4004-49FE-9C9C-E7ACF2806637")]
    public interface IInlineShape
    {
    }

    [Guid("241F9EB1-9E63-4a80-8918-45EEF37FA3D2")]
    public interface IInlineShapes
    {
        [DispId(1)]
        IInlineShape AddPicture(String FileName, Boolean LinkToFile, Boolean SaveWithDocument);
    }
    
    [Guid("1F3F710C-2B6B-416c-9E21-10A20BD19A09")]
    public interface ILineNumbering
    {
        /// <summary>
        /// Active is typed Object rather than bool, so it carries whatever value the underlying
        /// property reports.
        /// </summary>
        [DispId(1)]
        Object Active { get; set; }
    }
    
    [Guid("E073E6CB-D7EC-3906-82EC-B7DB91C8DD60")]
    public interface IListFormat
    {
        [DispId(1)]
        void ApplyNumberDefault();
        [DispId(2)]
        void ApplyBulletDefault();
    }
    
    [Guid("C8133F88-6982-34C4-AA5C-ADEAF6FA362D")]
    public interface IName
    {
        [DispId(1)]
        IBookmark RefersToBookmark { get; }
    }
    
    [Guid("3B09DA3C-34F4-3CC9-8C19-DF0D1B3C1737")]
    public interface INames
    {
        [DispId(1)]
        IName this[String index] { get; }
    }
    
    /// <summary>
    /// Margins, gutter, header and footer distances and page size are Single values; orientation,
    /// trays, section start and similar settings are Object, so their enumeration values pass
    /// through untyped.
    /// </summary>
    [Guid("0082BC02-9CEB-4e22-9457-38ACBE31CD00")]
    public interface IPageSetup
    {
        [DispId(1)]
        ILineNumbering LineNumbering { get; }
        [DispId(2)]
        Object Orientation { get; set; }
        [DispId(3)]
        Single TopMargin { get; set; }
        [DispId(4)]
        Single BottomMargin { get; set; }
        [DispId(5)]
        Single LeftMargin { get; set; }
        [DispId(6)]
        Single RightMargin { get; set; }
        [DispId(7)]
        Single Gutter { get; set; }
        [DispId(8)]
        Single HeaderDistance { get; set; }
        [DispId(9)]
        Single FooterDistance { get; set; }
        [DispId(10)]
        Single PageWidth { get; set; }
        [DispId(11)]
        Single PageHeight { get; set; }
        [DispId(12)]
        Object FirstPageTray { get; set; }
        [DispId(13)]
        Object OtherPagesTray { get; set; }
        [DispId(14)]
        Object SectionStart { get; set; }
        [DispId(15)]
        Object OddAndEvenPagesHeaderFooter { get; set; }
        [DispId(16)]
        Object DifferentFirstPageHeaderFooter { get; set; }
        [DispId(17)]
        Object VerticalAlignment { get; set; }
        [DispId(18)]
        Object SuppressEndnotes { get; set; }
        [DispId(19)]
        Object MirrorMargins { get; set; }
        [DispId(20)]
        Boolean TwoPagesOnOne { get; set; }
        [DispId(21)]
        Object GutterPos { get; set; }
    }
    
    [Guid("579D452F-A0D0-4e9d-9508-31D9BBD28FC3")]
    public interface IParagraph
    {
        [DispId(1)]
        IRange Range { get; }
    }
    
    [Guid("70D7B397-AD95-47be-A698-A4176D7D3608")]
    public interface IParagraphFormat
    {
        [DispId(1)]
        int Alignment { get; set; }
    }
    
    [Guid("EDFAB573-E4B8-422e-BAE6-CA60191979DC")]
    public interface IParagraphs
    {
        [DispId(1)]
        IParagraph Add();
    }
    
    [Guid("FDB87F56-1E3B-3E66-80E5-D04FA02F7318")]
    public interface IRange
    {
        /// <summary>
        /// Text has DispId 0, which makes it the default member of a range.
        /// </summary>
        [DispId(0)]
        String Text { get; set; }
        [DispId(2)]
        IFont Font { get; }
        /// <summary>
        /// The two-argument indexer takes Object values and leaves their meaning to the
        /// implementing wrapper.
        /// </summary>
        [DispId(3)]
        IRange this[Object arg1, Object arg2] { get; }
        [DispId(4)]
        void Delete();
        [DispId(5)]
        ICharacters Characters(int start, int length);
        [DispId(6)]
        IListFormat ListFormat { get; }
        /// <summary>
        /// GoToNext takes a Consts.WdGoToItem, so the target kind comes from that enum, for example
        /// wdGoToTable, which is 2.
        /// </summary>
        [DispId(7)]
        IRange GoToNext(Consts.WdGoToItem what);
        [DispId(8)]
        void InsertParagraphAfter();
        /// <summary>
        /// InsertBreak takes the break kind as a plain int, and no enum in Consts covers it.
        /// </summary>
        [DispId(9)]
        void InsertBreak(int Type);
        [DispId(10)]
        ICells Cells { get; }
        [DispId(11)]
        void InsertFile(String FileName);
        [DispId(12)]
        IRange Previous { get; }
        [DispId(13)]
        IParagraphFormat ParagraphFormat { get; }
        [DispId(14)]
        void InsertAfter(String Text);
        [DispId(15)]
        IRows Rows { get; }
        [DispId(16)]
        IInlineShapes InlineShapes { get; }
        [DispId(17)]
        IColumns Columns { get; }
        [DispId(18)]
        IRange Next { get; }
        /// <summary>
        /// SetRange takes from and to positions and returns an IRange, so a caller can chain
        /// further calls on the result.
        /// </summary>
        [DispId(19)]
        IRange SetRange(int from, int to);
        /// <summary>
        /// Start and End are read-only, so a caller moves a range through SetRange instead.
        /// </summary>
        [DispId(20)]
        int Start { get; }
        [DispId(21)]
        int End { get; }
    }
    
    /// <summary>
    /// IRow declares no members, so the row returned by IRows.Add can only be held, not inspected.
    /// </summary>
    [Guid("B8901BB0-F348-47A9-A156-2E0240F3CD9C")]
    public interface IRow
    {
    }

    [Guid("EEF8C9C0-A2DC-4636-9B1F-1ED5106020C9")]
    public interface IRows
    {
        [DispId(1)]
        IRow Add();
        /// <summary>
        /// Alignment is a write-only int, and the WdAlignRow enum in Consts supplies values for it,
        /// such as 0 for left.
        /// </summary>
        [DispId(2)]
        int Alignment { set; }
    }
    
    [Guid("D32E3D8A-DBAF-4fc0-B7ED-4D4132E0B9B2")]
    public interface ISection
    {
        [DispId(1)]
        IPageSetup PageSetup { get; }
        [DispId(2)]
        IHeaders Headers { get; }
    }
    
    [Guid("F38A0258-07E2-4328-A67F-13B5792A4EA0")]
    public interface ISections
    {
        /// <summary>
        /// Last is declared before the indexer, but the indexer keeps DispId 0 as the default
        /// member; in the OO Sections wrapper both reach the list through a zero-based lookup.
        /// </summary>
        [DispId(1)]
        ISection Last { get; }
        [DispId(2)]
        int Count { get; }
        [DispId(0)]
        ISection this[int index] { get; }
    }
    
    [Guid("BC3B90B6-3DEE-3170-BAA1-B384D96C1371")]
    public interface ISentences
    {
        [DispId(1)]
        int Count { get; }
        [DispId(2)]
        IRange this[int Index] { get; }
    }
    
    [Guid("54FEEB92-C142-4a3c-899F-23F6275597C0")]
    public interface IShape
    {
        [DispId(1)]
        ITextFrame TextFrame { get; }
    }
    
    [Guid("B859D96F-70F7-416a-9215-70C0405128D7")]
    public interface IShapes
    {
        [DispId(0)]
        IShape this[int index] { get; }
    }
    
    [Guid("39677BF6-9C59-4924-9059-26976521297A")]
    public interface ITable
    {
        [DispId(1)]
        IRange Range { get; }
    }
    
    [Guid("BDE94680-D843-4e83-854E-00DB15EE25C3")]
    public interface ITables
    {
        [DispId(0)]
        ITable this[int index] { get; }
        [DispId(1)]
        int Count { get; }
    }
    
    [Guid("D754C579-7803-43c5-80B3-FB5B6400A2FD")]
    public interface ITextFrame
    {
        [DispId(1)]
        ITextRange TextRange { get; }
    }
    
    [Guid("3C6E8D02-2A48-4e7f-B59A-6C7EFF2D4BFE")]
    public interface ITextRange
    {
        /// <summary>
        /// Text is the only member in this file without a DispId attribute.
        /// </summary>
        String Text { get; set; }
    }
    
    [Guid("AE0DF511-BFC0-4c53-99CF-CAE20739BB09")]
    public interface IWindow
    {
        [DispId(1)]
        string Caption { get; set; }
    }
    

    [Guid("056591A0-5C13-3C9D-A367-A5A1BEF17277")]
    public interface IWords
    {
        /// <summary>
        /// IWords and ISentences both return IRange from their indexers, so a word or a sentence is
        /// handled as a plain range.
        /// </summary>
        [DispId(1)]
        int Count { get; }
        [DispId(2)]
        IRange this[int Index] { get; }
    }
}
