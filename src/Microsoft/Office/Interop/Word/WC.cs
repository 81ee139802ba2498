/*
 * Declares COM interface and enum shapes for driving Word through its automation interfaces, each
 * tagged with TypeIdentifier so the runtime can treat it as equivalent to a type with the same
 * identifier elsewhere. A caller reaches Documents and Selection from Application, then opens or
 * adds a Document through Documents. From there it walks Paragraphs to each Range's Text, moves
 * the Selection with HomeKey or EndKey, saves with SaveAs and ends with Quit. Calls are dispatched
 * by the DispId on each member, so those numbers, not member names or order, decide what is
 * invoked; every ref object parameter is marshalled as a VARIANT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>
	/// Values start at zero, so wdMove is 0 and wdExtend is 1; the Extend parameters of HomeKey and
	/// EndKey are typed object, so a value passed there must be boxed.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdMovementType")]
	public enum WdMovementType
	{
		wdMove,
		wdExtend
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdOriginalFormat")]
	public enum WdOriginalFormat
	{
		wdWordDocument,
		wdOriginalDocumentFormat,
		wdPromptUser
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSaveOptions")]
	public enum WdSaveOptions
	{
		/// <summary>
		/// wdDoNotSaveChanges takes the implicit 0 while the other two members are negative, so a
		/// test such as value &gt; 0 matches none of them.
		/// </summary>
		wdDoNotSaveChanges,
		wdSaveChanges = -1,
		wdPromptToSaveChanges = -2
	}

	[ComImport]
	[DefaultMember("Item")]
	[Guid("0002096C-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Documents : IEnumerable
	{
		/// <summary>
		/// Every parameter is optional; from C# the ref keyword can be dropped or the argument left
		/// out entirely, and an omitted argument is passed as a missing value.
		/// </summary>
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Add([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Template, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object NewTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object DocumentType, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Visible);

		/// <summary>
		/// FileName alone lacks Optional, so it must always be supplied; the other fifteen follow
		/// the same omission rules as Add.
		/// </summary>
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Open([In][MarshalAs(UnmanagedType.Struct)] ref object FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Visible, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OpenAndRepair, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object DocumentDirection, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object NoEncodingDialog, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object XMLTransform);
	}

	[ComImport]
	[Guid("00020957-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[DefaultMember("Range")]
	public interface Paragraph
	{
		/// <summary>
		/// Range is both the only member and the DefaultMember, read through DispId 0.
		/// </summary>
		Range Range
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport]
	[Guid("00020958-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Paragraphs : IEnumerable
	{
		int Count
		{
			[DispId(2)]
			get;
		}

		/// <summary>
		/// DispId 0 makes this indexer the collection's default member; Index is passed through
		/// unchanged, with no range check in this declaration.
		/// </summary>
		Paragraph this[[In] int Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport]
	[Guid("0002095E-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[DefaultMember("Text")]
	public interface Range
	{
		/// <summary>
		/// Text is readable and writable under the same DispId 0, and as the DefaultMember it is
		/// what late-bound default access returns; strings cross as BSTR.
		/// </summary>
		string Text
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}

	[ComImport]
	[Guid("00020975-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[DefaultMember("Text")]
	public interface Selection
	{
		Range Range
		{
			[DispId(400)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Returns an int; a caller can pass WdUnits.wdStory (6) as Unit and a WdMovementType as
		/// Extend, both boxed into the VARIANT arguments.
		/// </summary>
		[DispId(504)]
		int HomeKey([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Unit, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Extend);

		[DispId(505)]
		int EndKey([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Unit, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Extend);
	}

	/// <summary>
	/// Values run from 0 to 4 in declaration order.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdNewDocumentType")]
	public enum WdNewDocumentType
	{
		wdNewBlankDocument,
		wdNewWebPage,
		wdNewEmailMessage,
		wdNewFrameset,
		wdNewXMLDocument
	}

	[ComImport]
	[Guid("00020970-0000-0000-C000-000000000046")]
	[DefaultMember("Name")]
	[TypeIdentifier]
	public interface _Application
	{
		Documents Documents
		{
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		Selection Selection
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Getter and setter share DispId 23, so setting Visible is a call across COM, not a field
		/// write.
		/// </summary>
		bool Visible
		{
			[DispId(23)]
			get;
			[DispId(23)]
			[param: In]
			set;
		}

		/// <summary>
		/// All three arguments may be omitted and are marshalled as VARIANTs.
		/// </summary>
		[DispId(1105)]
		void Quit([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
	}

	[ComImport]
	[Guid("0002096B-0000-0000-C000-000000000046")]
	[DefaultMember("Name")]
	[TypeIdentifier]
	public interface _Document
	{
		Paragraphs Paragraphs
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(16)]
			get;
		}

		/// <summary>
		/// All sixteen arguments are optional VARIANTs, so even FileName may be left out.
		/// </summary>
		[DispId(376)]
		void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object LockComments, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object LineEnding, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks);
	}

	/// <summary>
	/// Shares _Application's GUID and adds no members, so it exposes exactly what _Application
	/// declares.
	/// </summary>
	[ComImport]
	[Guid("00020970-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Application : _Application
	{
	}

	/// <summary>
	/// Shares _Document's GUID and adds no members, so Paragraphs and SaveAs come from _Document.
	/// </summary>
	[ComImport]
	[Guid("0002096B-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Document : _Document
	{
	}

	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdUnits")]
	public enum WdUnits
	{
		/// <summary>
		/// wdStory is fixed at 6 and is the only member, so default(WdUnits) names no declared
		/// value.
		/// </summary>
		wdStory = 6
	}
}
