/*
 * Declares COM interop types: enums whose implicit integer values are what the COM side receives,
 * and imported classes whose extern methods have no managed body and are routed by the runtime to
 * the COM object with the class Guid. Creating one of these classes with new creates that COM
 * object.
 */
namespace JaldeVo
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("2FB82BEE-F3FB-4CB3-9E06-044D49A832AA")]
	public enum OICFPTextAlignment
	{
		/// <summary>
		/// Members take implicit values 0, 1 and 2 in order, so reordering them changes the number
		/// passed to COM.
		/// </summary>
		taLeftJustify,
		taCenter,
		taRightJustify,
	}

	[Guid("7A1B83C7-F99C-4779-9E77-BB94D38483C4")]
	public enum OICFPTotalsToReadType
	{
		ofptrReceiptTotals,
		ofptrInvoiceTotals,
	}

	[Guid("869E77ED-8FB8-4382-B28C-3627BEFBE2DE")]
	public enum OICFPUSBType
	{
		ofputAcmx,
		ofputUSBx,
	}

	[Guid("1ED90AD9-C9D4-41F2-9EBD-FA925B4F652D")]
	public enum OICFPVersionType
	{
		ofpvtDefault,
		ofpvtGenuine,
		ofpvtSetByUser,
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("68E54F64-715E-4FAD-A002-71D534251588")]
	public class OICFPVariantListClass : IOICFPVariantList, OICFPVariantList
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
		public virtual extern bool Add([In, MarshalAs(UnmanagedType.Struct)] object Item);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
		public virtual extern bool Delete([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
		public virtual extern bool Clear();
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("C5C9C36A-3C93-432E-8004-A3AE7F3FB95B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class OICFPUSBSettingsClass : IOICFPUSBSettings, OICFPUSBSettings
	{
		[DispId(206)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string AsString();
		[DispId(207), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();
	}
}
