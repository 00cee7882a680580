/*
 * Declares four COM interfaces that let managed code drive existing COM objects by calling their
 * members directly, with no managed logic or state of its own. Each interface is dual, so the
 * runtime calls members through the object's vtable in declaration order, while late-bound callers
 * reach the same members by DispId. Properties appear as get_ and set_ method pairs that share one
 * DispId, and setters take their value by ref. Strings cross as BSTRs, OID arguments as interface
 * pointers, and object results as VARIANTs, so every call passes straight through to the COM
 * object that implements the interface.
 */
namespace MelmeDor {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when casting to this type,
    /// so it must match the object's own definition exactly. ComImport tells the runtime the
    /// interface is defined elsewhere in COM rather than by this assembly. No InterfaceType
    /// attribute is given, so it defaults to dual: vtable slots follow the seven IUnknown and
    /// IDispatch methods in declaration order. Reordering, inserting or removing a member shifts
    /// every later slot and sends calls to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("500A85FC-31DE-486D-AB26-438C726757FF")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface _MIBTree {
        
        /// <summary>
        /// VariantBool marshals the result as a 16-bit VARIANT_BOOL, where true crosses as -1 and
        /// false as 0. Sharing DispId 1745027088 with set_Licensed makes the pair one property to
        /// late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_Licensed();
        
        /// <summary>
        /// The value goes in by reference with In and Out, so the COM side may write back into the
        /// caller's variable and the caller sees that value after the call. It has no MarshalAs,
        /// unlike the getter above, so the two directions of this property do not marshal bool the
        /// same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        void set_Licensed(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref bool value);
        
        /// <summary>
        /// The setter comes before the getter here, which is the reverse of the other pairs in this
        /// file. The vtable slot order depends on this, so the order must stay as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        void set_DragMethod(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref MelmeDor.MIBSelectionType value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        MelmeDor.MIBSelectionType get_DragMethod();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_OIDsVisible();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        void set_OIDsVisible(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref bool value);

        /// <summary>
        /// The OID argument is passed as a COM interface pointer, and the BSTR result becomes a
        /// managed string. Because the parameter is ref with In and Out, the callee may replace the
        /// caller's OID reference with a different object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);

        /// <summary>
        /// Takes the same argument as GetOIDDetails and also returns a BSTR, but sits in its own
        /// slot and DispId, so the two cannot be swapped.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOIDDetailsRTF(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);

        /// <summary>
        /// Returns nothing; any result is visible to the caller only through the ref OID argument,
        /// which the callee may overwrite.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        void ShowOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);

        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        void Refresh();

        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        void Clear();

        /// <summary>
        /// UnmanagedType.Struct marshals the return as a VARIANT, so the caller gets an object
        /// whose runtime type depends on what the COM side puts in it. Callers must check or cast
        /// it. The _MIBTreeCommon member of the same name returns nothing, so code written against
        /// one interface does not carry over to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SelectOID(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string OID);

        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        void PopupOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string OID);

        /// <summary>
        /// Optional with a default of false lets callers leave out Modal, and C# allows omitting
        /// ref arguments only on COM-imported interfaces like this one. When Modal is omitted,
        /// false is passed by reference as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        void SearchMIBTree(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] 
                        ref bool Modal);
    }
    
    /// <summary>
    /// Offers most of the same operations as _MIBTree under a separate interface ID, with its own
    /// DispIds and slot order. An object must be cast to each interface separately, and a method
    /// called through one interface cannot be assumed to reach the same slot through the other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0752806C-2541-40A9-A3E7-28DB88DCF9E4")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface _MIBTreeCommon {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        void Clear();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        void Refresh();
        
        /// <summary>
        /// Unlike _MIBTree.SelectOID, this version returns no result. The OID string goes in as a
        /// BSTR and may come back changed through the ref parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        void SelectOID(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string OID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        void set_DragMethod(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref MelmeDor.MIBSelectionType value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        MelmeDor.MIBSelectionType get_DragMethod();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOIDDetailsRTF(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);
        
        /// <summary>
        /// This getter has no MarshalAs attribute, unlike the VariantBool getters in the other
        /// interfaces. It therefore uses the runtime's default bool marshaling for this interface,
        /// and any change to that marshaling would change how the value is read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        bool get_OIDsVisible();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        void set_OIDsVisible(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref bool value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        void PopupOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string OID);
        
        /// <summary>
        /// Same optional Modal rule as in _MIBTree: when the argument is left out, false is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        void SearchMIBTree(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] 
                        ref bool Modal);
    }
    
    /// <summary>
    /// A third dual interface with its own Guid. It adds an MIBXFilename property and an icon
    /// lookup. Several of its detail methods return VARIANTs, where the other tree interfaces
    /// return strings or nothing.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BE0295A6-BCC4-4680-8DA8-AEF2EF114E57")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface _MIBXTree {
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_Licensed();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        void set_Licensed(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref bool value);
        
        /// <summary>
        /// The file name crosses as a BSTR by reference, so the COM side may write a different
        /// string back into the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        void set_MIBXFilename(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MIBXFilename();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_OIDsVisible();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        void set_OIDsVisible(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref bool value);

        /// <summary>
        /// Returns a VARIANT, not the BSTR that _MIBTree and _MIBTreeCommon return from their
        /// GetOIDDetails. Callers switching between interfaces must cast the object result rather
        /// than treat it as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);
        
        /// <summary>
        /// Unlike GetOIDDetails, this takes the OID as a BSTR string rather than an interface
        /// pointer, and its result is also a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetOIDDetails_MIBX(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string OID);
        
        /// <summary>
        /// Takes the same interface-pointer argument as GetOIDDetails and also returns a VARIANT,
        /// but through its own slot and DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetOIDDetails_RTF(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        ref MelmeDor.OID OID);

        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        void Refresh();

        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        void Clear();

        /// <summary>
        /// Key goes in as a BSTR and may be rewritten by the callee, and the result comes back as a
        /// separate BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LookupIcon(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        void PopupOIDDetails(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string OID);
        
        /// <summary>
        /// Takes no Modal argument, unlike the SearchMIBTree members of the other two tree
        /// interfaces, so code written for those cannot pass one here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        void SearchMIBTree();
    }
    
    /// <summary>
    /// This interface carries no ComConversionLoss attribute, unlike the other three, but follows
    /// the same dual-interface rules: its Guid must match and its member order fixes its vtable
    /// slots.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF2DC153-F79B-4FF2-8A12-4DFC4403DDDE")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ManageMIBs {
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_Licensed();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        void set_Licensed(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref bool value);
        
        /// <summary>
        /// Returns a 32-bit signed integer, the same width as a COM long. It shares DispId
        /// 1745027077 with set_Row below, which makes the pair one property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        int get_Row();
        
        /// <summary>
        /// Row goes in by reference with In and Out, so the caller's int may hold a different value
        /// after the call if the COM side writes one back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        void set_Row(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] 
                        ref int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        void Refresh();
        
        /// <summary>
        /// MIB crosses as a BSTR by reference, so the caller's string may be replaced by the
        /// callee.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        void DeleteMIB(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string MIB);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no direct result from this
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        void DeleteSelectedMIBs();
    }
}
