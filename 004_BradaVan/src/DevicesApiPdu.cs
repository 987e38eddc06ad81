/*
 * Wraps exactly one of several device API payloads (requests, responses or server events) in a
 * single protobuf message, choosing among them with a oneof held as one object field plus a case
 * enum. Callers pick a payload by assigning one property, and that assignment also sets the case.
 * WriteTo then emits only that payload under its wire tag, and CalculateSize predicts the same
 * byte count. Parser and MergeFrom(CodedInputStream) rebuild an instance from bytes through the
 * same setters. The field pduArgs_ and the enum pduArgsCase_ must always change together, and
 * unrecognized fields are kept in _unknownFields so that copying, merging and rewriting preserve
 * them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
///  Devices API messages. 
///
/// Support for adding, modifying and manipulating devices.
///
/// The `DevicesApiPdu' message is a container for the different types of messages that make up the API.
///
/// These can be both requests and responses. for the various API calls, and also event messages that are sent to clients
/// from the server - i.e. automated events that are triggered by server back-end events.
/// </summary>
public sealed class DevicesApiPdu : pb::IMessage<DevicesApiPdu>
{
    /// <summary>
    /// Null on a fresh instance and stays null until an unrecognized tag is read or another
    /// message's unknown fields are merged in. It is written after the known payload, added to the
    /// size, and compared in Equals and GetHashCode. As a result, two messages with the same
    /// payload but different unknown fields are not equal.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

	/// <summary>Field number for the "GetAllDevicesReq" field.</summary>
	public const int GetAllDevicesReqFieldNumber = 2;
	/// <summary>Field number for the "GetAllDevicesResp" field.</summary>
	public const int GetAllDevicesRespFieldNumber = 3;
	/// <summary>Field number for the "RegisterReq" field.</summary>
	public const int RegisterReqFieldNumber = 4;
	/// <summary>Field number for the "RegisterResp" field.</summary>
	public const int RegisterRespFieldNumber = 5;
    /// <summary>Field number for the "DeregisterReq" field.</summary>
    public const int DeregisterReqFieldNumber = 15;
    /// <summary>Field number for the "DeregisterResp" field.</summary>
    public const int DeregisterRespFieldNumber = 16;
    /// <summary>Field number for the "CreateReq" field.</summary>
    public const int CreateReqFieldNumber = 6;
	/// <summary>Field number for the "CreateResp" field.</summary>
	public const int CreateRespFieldNumber = 7;
	/// <summary>Field number for the "DeleteReq" field.</summary>
	public const int DeleteReqFieldNumber = 8;
	/// <summary>Field number for the "DeleteResp" field.</summary>
	public const int DeleteRespFieldNumber = 9;
	/// <summary>Field number for the "UpdateReq" field.</summary>
	public const int UpdateReqFieldNumber = 10;
	/// <summary>Field number for the "UpdateResp" field.</summary>
	public const int UpdateRespFieldNumber = 11;
    /// <summary>Field number for the "UpdateCiAction" field.</summary>
    public const int UpdateCiActionFieldNumber = 12;
    /// <summary>Field number for the "GetDefaultProfileItemsReq" field.</summary>
    public const int GetDefaultProfileItemsReqFieldNumber = 13;
    /// <summary>Field number for the "GetDefaultProfileItemsResp" field.</summary>
    public const int GetDefaultProfileItemsRespFieldNumber = 14;
    /// <summary>Field number for the "DeviceUpdatedEvt" field.</summary>
    public const int DeviceUpdatedEvtFieldNumber = 28;
    /// <summary>Field number for the "CiUpdatedEvt" field.</summary>
    public const int CiUpdatedEvtFieldNumber = 29;
    /// <summary>Field number for the "NoSessionEvt" field.</summary>
    public const int NoSessionEvtFieldNumber = 30;
    /// <summary>Field number for the "ErrorEvt" field.</summary>
    public const int ErrorEvtFieldNumber = 31;
    /// <summary>
    /// Holds the single active payload as a plain object; only pduArgsCase_ says which message type
    /// it really is. Each getter casts it only when the case matches, so the cast cannot meet an
    /// object of the wrong type as long as every write goes through the setters or ClearPduArgs.
    /// </summary>
    private object pduArgs_;
    /// <summary>Enum of possible cases for the "pdu_args" oneof.</summary>
    public enum PduArgsOneofCase {
		/// <summary>
		/// No payload is selected; this is also the value pduArgsCase_ has before any setter runs,
		/// because it is the enum's zero value.
		/// </summary>
		None = 0,
		/// <summary>
		/// Each member's value equals its protobuf field number. GetHashCode mixes the numeric
		/// value in directly, so renumbering a member changes hash values.
		/// </summary>
		GetAllDevicesReq = 2,
		GetAllDevicesResp = 3,
		RegisterReq = 4,
		RegisterResp = 5,
        /// <summary>
        /// Listed out of numeric order but with explicit values, so the listing order has no
        /// effect. Field 16 is the first one whose wire tag needs two bytes.
        /// </summary>
        DeregisterReq = 15,
        DeregisterResp = 16,
        CreateReq = 6,
		CreateResp = 7,
		DeleteReq = 8,
		DeleteResp = 9,
		UpdateReq = 10,
		UpdateResp = 11,
        UpdateCiAction = 12,
        GetDefaultProfileItemsReq = 13,
        GetDefaultProfileItemsResp = 14,
        /// <summary>
        /// The four event cases use field numbers 28 to 31, so each is written with a two-byte tag
        /// and counted as 2 in CalculateSize.
        /// </summary>
        DeviceUpdatedEvt = 28,
        CiUpdatedEvt = 29,
        NoSessionEvt = 30,
        ErrorEvt = 31,
    }

    /// <summary>
    /// The discriminator for pduArgs_. It is written only by the property setters and ClearPduArgs,
    /// and is read by every getter, Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom
    /// overloads.
    /// </summary>
    private PduArgsOneofCase pduArgsCase_;

    /// <summary>
    /// One shared parser for this type; its factory hands it a new empty instance for each parse,
    /// which is then filled by MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DevicesApiPdu> Parser { get; } = new pb::MessageParser<DevicesApiPdu>(() => new DevicesApiPdu());
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        // Fetches this message's descriptor by position 17 in DevicesReflection's message type
        // list, so it relies on that list keeping this message at that index.
        get { return DevicesReflection.Descriptor.MessageTypes[17]; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        // Satisfies the IMessage interface by returning the same static descriptor, so reflection
        // sees the same descriptor through an instance or through the type.
        get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: case None, no payload and a null unknown-field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesApiPdu() {
    }
    
    /// <summary>
    /// Deep copy: only the active payload is cloned, and assigning the clone through its property
    /// sets the matching case on the new instance. The copy therefore shares no payload object with
    /// the source, and a later change to one does not show in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesApiPdu(DevicesApiPdu other) : this() {
        // There is no default branch, so a source whose case is None leaves the copy with no
        // payload and case None.
        switch (other.PduArgsCase) {
			case PduArgsOneofCase.GetAllDevicesReq:
				GetAllDevicesReq = other.GetAllDevicesReq.Clone();
				break;
			case PduArgsOneofCase.GetAllDevicesResp:
				GetAllDevicesResp = other.GetAllDevicesResp.Clone();
				break;
			case PduArgsOneofCase.RegisterReq:
				RegisterReq = other.RegisterReq.Clone();
				break;
			case PduArgsOneofCase.RegisterResp:
				RegisterResp = other.RegisterResp.Clone();
				break;
		case PduArgsOneofCase.DeregisterReq:
				DeregisterReq = other.DeregisterReq.Clone();
				break;
		case PduArgsOneofCase.DeregisterResp:
				DeregisterResp = other.DeregisterResp.Clone();
				break;
		case PduArgsOneofCase.CreateReq:
				CreateReq = other.CreateReq.Clone();
				break;
			case PduArgsOneofCase.CreateResp:
				CreateResp = other.CreateResp.Clone();
				break;
			case PduArgsOneofCase.DeleteReq:
				DeleteReq = other.DeleteReq.Clone();
				break;
			case PduArgsOneofCase.DeleteResp:
				DeleteResp = other.DeleteResp.Clone();
				break;
			case PduArgsOneofCase.UpdateReq:
				UpdateReq = other.UpdateReq.Clone();
				break;
			case PduArgsOneofCase.UpdateResp:
				UpdateResp = other.UpdateResp.Clone();
				break;
            case PduArgsOneofCase.UpdateCiAction:
                UpdateCiAction = other.UpdateCiAction.Clone();
                break;
            case PduArgsOneofCase.GetDefaultProfileItemsReq:
                GetDefaultProfileItemsReq = other.GetDefaultProfileItemsReq.Clone();
                break;
            case PduArgsOneofCase.GetDefaultProfileItemsResp:
                GetDefaultProfileItemsResp = other.GetDefaultProfileItemsResp.Clone();
                break;
            case PduArgsOneofCase.DeviceUpdatedEvt:
                DeviceUpdatedEvt = other.DeviceUpdatedEvt.Clone();
                break;
            case PduArgsOneofCase.CiUpdatedEvt:
                CiUpdatedEvt = other.CiUpdatedEvt.Clone();
                break;
            case PduArgsOneofCase.NoSessionEvt:
                NoSessionEvt = other.NoSessionEvt.Clone();
                break;
            case PduArgsOneofCase.ErrorEvt:
                ErrorEvt = other.ErrorEvt.Clone();
                break;
        }

        // The unknown fields are cloned rather than shared, so merging into the copy's set later
        // does not alter the source.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesApiPdu Clone() {
        // Delegates to the copy constructor, so Clone has the same deep-copy behaviour.
        return new DevicesApiPdu(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesGetAllDevicesReq GetAllDevicesReq {
        // Every member of the oneof follows this pattern. The getter returns null unless this
        // member is the active case, so reading an inactive member never throws. Assigning a
        // non-null value replaces whatever payload was active. Assigning null clears the whole
        // oneof, even if a different member was active: after setting RegisterReq and then setting
        // CreateReq to null, the case is None and the RegisterReq payload is gone.
        get { return pduArgsCase_ == PduArgsOneofCase.GetAllDevicesReq ? (DevicesGetAllDevicesReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllDevicesReq;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesGetAllDevicesResp GetAllDevicesResp {
        get { return pduArgsCase_ == PduArgsOneofCase.GetAllDevicesResp ? (DevicesGetAllDevicesResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllDevicesResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesRegisterReq RegisterReq {
        get { return pduArgsCase_ == PduArgsOneofCase.RegisterReq ? (DevicesRegisterReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RegisterReq;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesRegisterResp RegisterResp {
        get { return pduArgsCase_ == PduArgsOneofCase.RegisterResp ? (DevicesRegisterResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RegisterResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesDeregisterReq DeregisterReq {
        get { return pduArgsCase_ == PduArgsOneofCase.DeregisterReq ? (DevicesDeregisterReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeregisterReq;
        }
    }

    /// <summary>
    /// DeregisterResp, DeleteResp and UpdateResp all carry GenericResp and are told apart only by
    /// the case. An object assigned to DeleteResp reads back as null through UpdateResp.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenericResp DeregisterResp {
        get { return pduArgsCase_ == PduArgsOneofCase.DeregisterResp ? (GenericResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeregisterResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesCreateReq CreateReq {
        get { return pduArgsCase_ == PduArgsOneofCase.CreateReq ? (DevicesCreateReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateReq;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesCreateResp CreateResp {
        get { return pduArgsCase_ == PduArgsOneofCase.CreateResp ? (DevicesCreateResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesDeleteReq DeleteReq {
        get { return pduArgsCase_ == PduArgsOneofCase.DeleteReq ? (DevicesDeleteReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteReq;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenericResp DeleteResp {
        get { return pduArgsCase_ == PduArgsOneofCase.DeleteResp ? (GenericResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesUpdateReq UpdateReq {
        get { return pduArgsCase_ == PduArgsOneofCase.UpdateReq ? (DevicesUpdateReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateReq;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenericResp UpdateResp {
        get { return pduArgsCase_ == PduArgsOneofCase.UpdateResp ? (GenericResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesUpdateCiAction UpdateCiAction {
        get { return pduArgsCase_ == PduArgsOneofCase.UpdateCiAction ? (DevicesUpdateCiAction) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateCiAction;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesGetDefaultProfileItemsReq GetDefaultProfileItemsReq {
        get { return pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsReq ? (DevicesGetDefaultProfileItemsReq) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetDefaultProfileItemsReq;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesGetDefaultProfileItemsResp GetDefaultProfileItemsResp {
        get { return pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsResp ? (DevicesGetDefaultProfileItemsResp) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetDefaultProfileItemsResp;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesDeviceUpdatedEvt DeviceUpdatedEvt {
        get { return pduArgsCase_ == PduArgsOneofCase.DeviceUpdatedEvt ? (DevicesDeviceUpdatedEvt) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeviceUpdatedEvt;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DevicesCiUpdatedEvt CiUpdatedEvt {
        get { return pduArgsCase_ == PduArgsOneofCase.CiUpdatedEvt ? (DevicesCiUpdatedEvt) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CiUpdatedEvt;
        }
    }

    /// <summary>
    /// Carries a GenericEvt payload; like the shared response type, it is distinguished only by its
    /// case value, 30.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenericEvt NoSessionEvt {
        get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (GenericEvt) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
        }
    }

    /// <summary>
    /// The property and its type share the name ErrorEvt. Inside this class, "new ErrorEvt()"
    /// refers to the type, while a bare ErrorEvt in an expression such as "ErrorEvt == null" refers
    /// to this property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ErrorEvt ErrorEvt {
        get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (ErrorEvt) pduArgs_ : null; }
        set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PduArgsOneofCase PduArgsCase {
        // Read-only view of the discriminator; change it only by assigning a payload property or
        // calling ClearPduArgs, so it never disagrees with pduArgs_.
        get { return pduArgsCase_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPduArgs() {
        // Resets both halves of the oneof together. Afterwards every payload getter returns null
        // and WriteTo emits only the unknown fields.
        pduArgsCase_ = PduArgsOneofCase.None;
        pduArgs_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        // The "as" cast gives null for any object that is not this type, so the typed overload
        // returns false for such objects.
        return Equals(other as DevicesApiPdu);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DevicesApiPdu other) {
        // A null argument is never equal; the same reference is always equal, without comparing
        // any payload.
        if (ReferenceEquals(other, null)) {
            return false;
        }
        if (ReferenceEquals(other, this)) {
            return true;
        }
        // Comparing every accessor works because inactive members return null on both sides and
        // object.Equals(null, null) is true. Only the active payloads reach their own Equals. If
        // the two sides hold payloads under different cases, one of these checks sees a value
        // against null and returns false.
        if (!object.Equals(GetAllDevicesReq, other.GetAllDevicesReq)) return false;
        if (!object.Equals(GetAllDevicesResp, other.GetAllDevicesResp)) return false;
        if (!object.Equals(RegisterReq, other.RegisterReq)) return false;
        if (!object.Equals(RegisterResp, other.RegisterResp)) return false;
        if (!object.Equals(DeregisterReq, other.DeregisterReq)) return false;
        if (!object.Equals(DeregisterResp, other.DeregisterResp)) return false;
        if (!object.Equals(CreateReq, other.CreateReq)) return false;
		if (!object.Equals(CreateResp, other.CreateResp)) return false;
		if (!object.Equals(DeleteReq, other.DeleteReq)) return false;
		if (!object.Equals(DeleteResp, other.DeleteResp)) return false;
		if (!object.Equals(UpdateReq, other.UpdateReq)) return false;
		if (!object.Equals(UpdateResp, other.UpdateResp)) return false;
        if (!object.Equals(UpdateCiAction, other.UpdateCiAction)) return false;
        if (!object.Equals(GetDefaultProfileItemsReq, other.GetDefaultProfileItemsReq)) return false;
        if (!object.Equals(GetDefaultProfileItemsResp, other.GetDefaultProfileItemsResp)) return false;
        if (!object.Equals(DeviceUpdatedEvt, other.DeviceUpdatedEvt)) return false;
        if (!object.Equals(CiUpdatedEvt, other.CiUpdatedEvt)) return false;
        if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
        if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
        // After the payloads match, the discriminators must also match and the unknown field sets
        // must be equal for the messages to compare equal.
        if (PduArgsCase != other.PduArgsCase) return false;
        return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // Starts at 1 and XORs in only the active payload's hash, then the case number, then the
        // unknown fields. With case RegisterReq the result is 1 ^ h(payload) ^ 4. An empty message
        // with no unknown fields hashes to 1 ^ 0 = 1.
        int hash = 1;
        if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesReq) hash ^= GetAllDevicesReq.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesResp) hash ^= GetAllDevicesResp.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.RegisterReq) hash ^= RegisterReq.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.RegisterResp) hash ^= RegisterResp.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.DeregisterReq) hash ^= DeregisterReq.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.DeregisterResp) hash ^= DeregisterResp.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.CreateReq) hash ^= CreateReq.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.CreateResp) hash ^= CreateResp.GetHashCode();
		if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) hash ^= DeleteReq.GetHashCode();
		if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) hash ^= DeleteResp.GetHashCode();
		if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) hash ^= UpdateReq.GetHashCode();
		if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) hash ^= UpdateResp.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.UpdateCiAction) hash ^= UpdateCiAction.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsReq) hash ^= GetDefaultProfileItemsReq.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsResp) hash ^= GetDefaultProfileItemsResp.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.DeviceUpdatedEvt) hash ^= DeviceUpdatedEvt.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.CiUpdatedEvt) hash ^= CiUpdatedEvt.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) hash ^= NoSessionEvt.GetHashCode();
        if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) hash ^= ErrorEvt.GetHashCode();
        // Mixing in the case number makes equal GenericResp payloads under DeleteResp (9) and
        // UpdateResp (11) hash differently, which matches Equals treating them as different.
        hash ^= (int) pduArgsCase_;
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
        // Produces Google.Protobuf's diagnostic JSON text of the message, meant for logs and
        // debugging rather than for parsing back.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
        // At most one of these blocks runs, because only one case can be active. Each tag is the
        // field number shifted left by three, ORed with wire type 2 (length-delimited). For
        // GetAllDevicesReq, field 2 gives 2 * 8 + 2 = 18, written as a single byte because it is
        // below 128.
        if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesReq) {
            output.WriteRawTag(18);
            output.WriteMessage(GetAllDevicesReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesResp) {
            output.WriteRawTag(26);
            output.WriteMessage(GetAllDevicesResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.RegisterReq) {
            output.WriteRawTag(34);
            output.WriteMessage(RegisterReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.RegisterResp) {
            output.WriteRawTag(42);
            output.WriteMessage(RegisterResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.CreateReq) {
            output.WriteRawTag(50);
            output.WriteMessage(CreateReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.CreateResp) {
            output.WriteRawTag(58);
            output.WriteMessage(CreateResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) {
            output.WriteRawTag(66);
            output.WriteMessage(DeleteReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) {
            output.WriteRawTag(74);
            output.WriteMessage(DeleteResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) {
            output.WriteRawTag(82);
            output.WriteMessage(UpdateReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) {
            output.WriteRawTag(90);
            output.WriteMessage(UpdateResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.UpdateCiAction) {
            output.WriteRawTag(98);
            output.WriteMessage(UpdateCiAction);
        }
        if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsReq) {
            output.WriteRawTag(106);
            output.WriteMessage(GetDefaultProfileItemsReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsResp) {
            output.WriteRawTag(114);
            output.WriteMessage(GetDefaultProfileItemsResp);
        }
        // Field 15 gives 15 * 8 + 2 = 122, the last tag in this message that still fits in one
        // varint byte.
        if (pduArgsCase_ == PduArgsOneofCase.DeregisterReq) {
            output.WriteRawTag(122);
            output.WriteMessage(DeregisterReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeregisterResp) {
            // Field 16 gives tag 130, which needs a two-byte varint. The low seven bits are 2;
            // adding the continuation bit makes 130, and the remaining high part, 130 >> 7, is 1,
            // so the bytes are 130 and 1.
            output.WriteRawTag(130, 1);
            output.WriteMessage(DeregisterResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeviceUpdatedEvt) {
            // Field 28 gives tag 28 * 8 + 2 = 226. Its low seven bits are 98, which with the
            // continuation bit becomes 226, and 226 >> 7 is 1, so the bytes are 226 and 1. Fields
            // 29 to 31 follow the same scheme, giving 234, 242 and 250.
            output.WriteRawTag(226, 1);
            output.WriteMessage(DeviceUpdatedEvt);
        }
        if (pduArgsCase_ == PduArgsOneofCase.CiUpdatedEvt) {
            output.WriteRawTag(234, 1);
            output.WriteMessage(CiUpdatedEvt);
        }
        if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            output.WriteRawTag(242, 1);
            output.WriteMessage(NoSessionEvt);
        }
        if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            output.WriteRawTag(250, 1);
            output.WriteMessage(ErrorEvt);
        }
        // Unknown fields are written after the known payload, so a message parsed and written back
        // keeps the fields this type does not recognize.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Must return exactly the byte count WriteTo produces. Each branch adds the tag length (1
        // byte for field numbers up to 15, 2 from 16 upward) plus ComputeMessageSize, which covers
        // the length prefix and the body. An empty GenericResp under DeleteResp costs 1 + 1 = 2
        // bytes; under DeregisterResp it costs 2 + 1 = 3.
        int size = 0;
        if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllDevicesReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllDevicesResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.RegisterReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(RegisterReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.RegisterResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(RegisterResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeregisterReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeregisterReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeregisterResp) {
            // DeregisterResp is field 16, so its tag takes two bytes (130, 1), unlike
            // DeregisterReq just above.
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(DeregisterResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.CreateReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.CreateResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.UpdateCiAction) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateCiAction);
        }
        if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetDefaultProfileItemsReq);
        }
        if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetDefaultProfileItemsResp);
        }
        if (pduArgsCase_ == PduArgsOneofCase.DeviceUpdatedEvt) {
            // Fields 28 to 31 all need two-byte tags, matching the two-byte WriteRawTag calls in
            // WriteTo.
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(DeviceUpdatedEvt);
        }
        if (pduArgsCase_ == PduArgsOneofCase.CiUpdatedEvt) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(CiUpdatedEvt);
        }
        if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoSessionEvt);
        }
        if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorEvt);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DevicesApiPdu other) {
        // Merging from null is a no-op and leaves both the payload and the unknown fields as they
        // were.
        if (other == null) {
            return;
        }
        // Only the other message's active case is merged. If this message already has the same
        // case, that payload is merged in place. Otherwise the getter returns null, so a fresh
        // instance is created, and its setter switches the case and drops the current payload. For
        // example, if this holds CreateReq and the other holds DeleteReq, the result holds a copy
        // of DeleteReq and CreateReq is lost. If the other message's case is None, the payload
        // here is untouched.
        switch (other.PduArgsCase) {
            case PduArgsOneofCase.GetAllDevicesReq:
                if (GetAllDevicesReq == null) {
                    GetAllDevicesReq = new DevicesGetAllDevicesReq();
                }
                GetAllDevicesReq.MergeFrom(other.GetAllDevicesReq);
                break;
            case PduArgsOneofCase.GetAllDevicesResp:
                if (GetAllDevicesResp == null) {
                    GetAllDevicesResp = new DevicesGetAllDevicesResp();
                }
                GetAllDevicesResp.MergeFrom(other.GetAllDevicesResp);
                break;
            case PduArgsOneofCase.RegisterReq:
                if (RegisterReq == null) {
                    RegisterReq = new DevicesRegisterReq();
                }
                RegisterReq.MergeFrom(other.RegisterReq);
                break;
            case PduArgsOneofCase.RegisterResp:
                if (RegisterResp == null) {
                    RegisterResp = new DevicesRegisterResp();
                }
                RegisterResp.MergeFrom(other.RegisterResp);
                break;
            case PduArgsOneofCase.DeregisterReq:
                if (DeregisterReq == null) {
                    DeregisterReq = new DevicesDeregisterReq();
                }
                DeregisterReq.MergeFrom(other.DeregisterReq);
                break;
            case PduArgsOneofCase.DeregisterResp:
                if (DeregisterResp == null) {
                    DeregisterResp = new GenericResp();
                }
                DeregisterResp.MergeFrom(other.DeregisterResp);
                break;
            case PduArgsOneofCase.CreateReq:
                if (CreateReq == null) {
                    CreateReq = new DevicesCreateReq();
                }
                CreateReq.MergeFrom(other.CreateReq);
                break;
            case PduArgsOneofCase.CreateResp:
                if (CreateResp == null) {
                    CreateResp = new DevicesCreateResp();
                }
                CreateResp.MergeFrom(other.CreateResp);
                break;
            case PduArgsOneofCase.DeleteReq:
                if (DeleteReq == null) {
                    DeleteReq = new DevicesDeleteReq();
                }
                DeleteReq.MergeFrom(other.DeleteReq);
                break;
            case PduArgsOneofCase.DeleteResp:
                if (DeleteResp == null) {
                    DeleteResp = new GenericResp();
                }
                DeleteResp.MergeFrom(other.DeleteResp);
                break;
            case PduArgsOneofCase.UpdateReq:
                if (UpdateReq == null) {
                    UpdateReq = new DevicesUpdateReq();
                }
                UpdateReq.MergeFrom(other.UpdateReq);
                break;
            case PduArgsOneofCase.UpdateResp:
                if (UpdateResp == null) {
                    UpdateResp = new GenericResp();
                }
                UpdateResp.MergeFrom(other.UpdateResp);
                break;
            case PduArgsOneofCase.UpdateCiAction:
                if (UpdateCiAction == null) {
                    UpdateCiAction = new DevicesUpdateCiAction();
                }
                UpdateCiAction.MergeFrom(other.UpdateCiAction);
                break;
            case PduArgsOneofCase.GetDefaultProfileItemsReq:
                if (GetDefaultProfileItemsReq == null) {
                    GetDefaultProfileItemsReq = new DevicesGetDefaultProfileItemsReq();
                }
                GetDefaultProfileItemsReq.MergeFrom(other.GetDefaultProfileItemsReq);
                break;
            case PduArgsOneofCase.GetDefaultProfileItemsResp:
                if (GetDefaultProfileItemsResp == null) {
                    GetDefaultProfileItemsResp = new DevicesGetDefaultProfileItemsResp();
                }
                GetDefaultProfileItemsResp.MergeFrom(other.GetDefaultProfileItemsResp);
                break;
            case PduArgsOneofCase.DeviceUpdatedEvt:
                if (DeviceUpdatedEvt == null) {
                    DeviceUpdatedEvt = new DevicesDeviceUpdatedEvt();
                }
                DeviceUpdatedEvt.MergeFrom(other.DeviceUpdatedEvt);
                break;
            case PduArgsOneofCase.CiUpdatedEvt:
                if (CiUpdatedEvt == null) {
                    CiUpdatedEvt = new DevicesCiUpdatedEvt();
                }
                CiUpdatedEvt.MergeFrom(other.CiUpdatedEvt);
                break;
            case PduArgsOneofCase.NoSessionEvt:
                if (NoSessionEvt == null) {
                    NoSessionEvt = new GenericEvt();
                }
                NoSessionEvt.MergeFrom(other.NoSessionEvt);
                break;
            case PduArgsOneofCase.ErrorEvt:
                if (ErrorEvt == null) {
                    ErrorEvt = new ErrorEvt();
                }
                ErrorEvt.MergeFrom(other.ErrorEvt);
                break;
        }

        // Unknown fields from both messages are combined, so those already collected here are kept
        // alongside the other message's.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop. The whole input (or the
        // current length-limited sub-message) is therefore consumed before returning.
        while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
                default:
                    // Any tag not matched below is stored as an unknown field, rather than failing
                    // the parse. This includes a known field number sent with another wire type,
                    // such as field 2 as a varint (tag 16).
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                // Every known case follows this pattern: make a new builder, seed it with the
                // existing payload if the same case is active, read the length-delimited body into
                // it, then assign it through the property, which also sets the case. Repeated
                // occurrences of one field therefore merge, while a later different field replaces
                // the earlier one: input with tag 34 followed by tag 50 leaves only CreateReq.
                case 18: {
                    DevicesGetAllDevicesReq subBuilder = new DevicesGetAllDevicesReq();
                    if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesReq) {
                        subBuilder.MergeFrom(GetAllDevicesReq);
                    }
                    // Reads the length prefix and merges that many bytes of body into subBuilder.
                    // Any fields already copied in from the existing payload are kept unless the
                    // stream overrides them.
                    input.ReadMessage(subBuilder);
                    GetAllDevicesReq = subBuilder;
                    break;
                }
                case 26: {
                    DevicesGetAllDevicesResp subBuilder = new DevicesGetAllDevicesResp();
                    if (pduArgsCase_ == PduArgsOneofCase.GetAllDevicesResp) {
                        subBuilder.MergeFrom(GetAllDevicesResp);
                    }
                    input.ReadMessage(subBuilder);
                    GetAllDevicesResp = subBuilder;
                    break;
                }
                case 34: {
                    DevicesRegisterReq subBuilder = new DevicesRegisterReq();
                    if (pduArgsCase_ == PduArgsOneofCase.RegisterReq) {
                        subBuilder.MergeFrom(RegisterReq);
                    }
                    input.ReadMessage(subBuilder);
                    RegisterReq = subBuilder;
                    break;
                }
                case 42: {
                    DevicesRegisterResp subBuilder = new DevicesRegisterResp();
                    if (pduArgsCase_ == PduArgsOneofCase.RegisterResp) {
                        subBuilder.MergeFrom(RegisterResp);
                    }
                    input.ReadMessage(subBuilder);
                    RegisterResp = subBuilder;
                    break;
                }
                case 50: {
                    DevicesCreateReq subBuilder = new DevicesCreateReq();
                    if (pduArgsCase_ == PduArgsOneofCase.CreateReq) {
                        subBuilder.MergeFrom(CreateReq);
                    }
                    input.ReadMessage(subBuilder);
                    CreateReq = subBuilder;
                    break;
                }
                case 58: {
                    DevicesCreateResp subBuilder = new DevicesCreateResp();
                    if (pduArgsCase_ == PduArgsOneofCase.CreateResp) {
                        subBuilder.MergeFrom(CreateResp);
                    }
                    input.ReadMessage(subBuilder);
                    CreateResp = subBuilder;
                    break;
                }
                case 66: {
                    DevicesDeleteReq subBuilder = new DevicesDeleteReq();
                    if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) {
                        subBuilder.MergeFrom(DeleteReq);
                    }
                    input.ReadMessage(subBuilder);
                    DeleteReq = subBuilder;
                    break;
                }
                case 74: {
                    GenericResp subBuilder = new GenericResp();
                    if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) {
                        subBuilder.MergeFrom(DeleteResp);
                    }
                    input.ReadMessage(subBuilder);
                    DeleteResp = subBuilder;
                    break;
                }
                case 82: {
                    DevicesUpdateReq subBuilder = new DevicesUpdateReq();
                    if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) {
                        subBuilder.MergeFrom(UpdateReq);
                    }
                    input.ReadMessage(subBuilder);
                    UpdateReq = subBuilder;
                    break;
                }
                case 90: {
                    GenericResp subBuilder = new GenericResp();
                    if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) {
                        subBuilder.MergeFrom(UpdateResp);
                    }
                    input.ReadMessage(subBuilder);
                    UpdateResp = subBuilder;
                    break;
                }
                case 98: {
                    DevicesUpdateCiAction subBuilder = new DevicesUpdateCiAction();
                    if (pduArgsCase_ == PduArgsOneofCase.UpdateCiAction) {
                        subBuilder.MergeFrom(UpdateCiAction);
                    }
                    input.ReadMessage(subBuilder);
                    UpdateCiAction = subBuilder;
                    break;
                }
                case 106: {
                    DevicesGetDefaultProfileItemsReq subBuilder = new DevicesGetDefaultProfileItemsReq();
                    if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsReq) {
                        subBuilder.MergeFrom(GetDefaultProfileItemsReq);
                    }
                    input.ReadMessage(subBuilder);
                    GetDefaultProfileItemsReq = subBuilder;
                    break;
                }
                case 114: {
                    DevicesGetDefaultProfileItemsResp subBuilder = new DevicesGetDefaultProfileItemsResp();
                    if (pduArgsCase_ == PduArgsOneofCase.GetDefaultProfileItemsResp) {
                        subBuilder.MergeFrom(GetDefaultProfileItemsResp);
                    }
                    input.ReadMessage(subBuilder);
                    GetDefaultProfileItemsResp = subBuilder;
                    break;
                }
                case 122: {
                    DevicesDeregisterReq subBuilder = new DevicesDeregisterReq();
                    if (pduArgsCase_ == PduArgsOneofCase.DeregisterReq) {
                        subBuilder.MergeFrom(DeregisterReq);
                    }
                    input.ReadMessage(subBuilder);
                    DeregisterReq = subBuilder;
                    break;
                }
                // ReadTag returns the decoded tag value, so the two bytes 130 and 1 written for
                // field 16 arrive here as the single value 130.
                case 130: {
                    GenericResp subBuilder = new GenericResp();
                    if (pduArgsCase_ == PduArgsOneofCase.DeregisterResp) {
                        subBuilder.MergeFrom(DeregisterResp);
                    }
                    input.ReadMessage(subBuilder);
                    DeregisterResp = subBuilder;
                    break;
                }
                // Tag 226 decodes from the bytes 226 and 1 and stands for field 28. The event
                // cases below use 234, 242 and 250 for fields 29 to 31.
                case 226: {
                    DevicesDeviceUpdatedEvt subBuilder = new DevicesDeviceUpdatedEvt();
                    if (pduArgsCase_ == PduArgsOneofCase.DeviceUpdatedEvt) {
                        subBuilder.MergeFrom(DeviceUpdatedEvt);
                    }
                    input.ReadMessage(subBuilder);
                    DeviceUpdatedEvt = subBuilder;
                    break;
                }
                case 234: {
                    DevicesCiUpdatedEvt subBuilder = new DevicesCiUpdatedEvt();
                    if (pduArgsCase_ == PduArgsOneofCase.CiUpdatedEvt) {
                        subBuilder.MergeFrom(CiUpdatedEvt);
                    }
                    input.ReadMessage(subBuilder);
                    CiUpdatedEvt = subBuilder;
                    break;
                }
                case 242: {
                    GenericEvt subBuilder = new GenericEvt();
                    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
                        subBuilder.MergeFrom(NoSessionEvt);
                    }
                    input.ReadMessage(subBuilder);
                    NoSessionEvt = subBuilder;
                    break;
                }
                // Field 31. Here "new ErrorEvt()" names the type, while the ErrorEvt in the
                // condition and the assignment is this class's property.
                case 250: {
                    ErrorEvt subBuilder = new ErrorEvt();
                    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
                        subBuilder.MergeFrom(ErrorEvt);
                    }
                    input.ReadMessage(subBuilder);
                    ErrorEvt = subBuilder;
                    break;
                }
            }
        }
    }
}

#endregion

#endregion Designer generated code
