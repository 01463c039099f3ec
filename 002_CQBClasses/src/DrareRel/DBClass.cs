/*
 * Declares serializable record types for items with rates, projects, users and their project
 * links, roles and rights, and meetings with agendas, minutes, sent messages, assignments and
 * remarks. It also declares a backup aggregate and the monthly plan types: MoPlanWS holds
 * MoWFItemRow rows, each row holds MoPlanCell cells, and MoPlanWFItem supplies the key fields that
 * rows and cells copy. Every type is a public-field record with a public parameterless
 * constructor, and most add constructors that only assign arguments to fields. No type has any
 * behaviour beyond that. Many string fields start at "-", so an object built with the
 * parameterless constructor, or through a constructor that skips a field, carries "-" instead of
 * null.
 */
using System;
using CQBClasses;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DrareRel
{
   #region Monitoring
   /// <summary>
   /// Item record with a code, description, short name, unit, an IDC type and value, a sequence
   /// number, a rate and spare text slots.
   /// </summary>
   [Serializable()]
   public class MBIDC
   {
      public string xID;
      public string xCode;
      public string xDesc;
      public string xName;
      public string xUnitID; // Big List Unit

      /// <summary>
      /// Defaults to "Per" only for objects built through the parameterless constructor; both full
      /// constructors overwrite it with the caller's value.
      /// </summary>
      public string xIDCType = "Per";
      public double xIDCTypeValue;
      public int xSeqNo;
      /// <summary>
      /// Spare text slots default to "-"; the full constructors set only xV1 to xV3, so xV11 to
      /// xV16 keep "-" unless assigned afterwards.
      /// </summary>
      public string xV1 = "-";
      public string xV2 = "-";
      public string xV3 = "-";

      /// <summary>
      /// Starts at 1, so a record made through the parameterless constructor or the shorter full
      /// constructor always has rate 1.
      /// </summary>
      public double xRate = 1;
      public string xV11 = "-";
      public string xV12 = "-";
      public string xV13 = "-";
      public string xV14 = "-";
      public string xV15 = "-";
      public string xV16 = "-";
      /// <summary>
      /// Empty so that a serializer such as XmlSerializer, which needs a public parameterless
      /// constructor, can create the object and then fill the public fields; all initializer
      /// defaults stay in place.
      /// </summary>
      public MBIDC()
      {
      }
      /// <summary>
      /// xxItemCode goes to xCode, xxItemDesc to xDesc and xxShortName to xName; xRate is set back
      /// to 1, and arguments are stored as given with no null or range checks.
      /// </summary>
      public MBIDC(string xxID, string xxItemCode, string xxItemDesc, string xxShortName, string xxUnitID, string xxIDCType, double xxIDCTypeValue, int xxSeqNo, string xxV1, string xxV2, string xxV3)
      {
         this.xID = xxID;
         this.xCode = xxItemCode;
         this.xDesc = xxItemDesc;
         this.xName = xxShortName;
         this.xUnitID = xxUnitID;
         this.xRate = 1;
         this.xIDCType = xxIDCType;
         this.xIDCTypeValue = xxIDCTypeValue;
         this.xSeqNo = xxSeqNo;
         this.xV1 = xxV1;
         this.xV2 = xxV2;
         this.xV3 = xxV3;
      }
      /// <summary>
      /// Same as the constructor above except that the rate comes from xxRate, placed right after
      /// the unit; for example passing 2.5 leaves xRate at 2.5 where the shorter form would give 1.
      /// </summary>
      public MBIDC(string xxID, string xxItemCode, string xxItemDesc, string xxShortName, string xxUnitID, double xxRate, string xxIDCType, double xxIDCTypeValue, int xxSeqNo, string xxV1, string xxV2, string xxV3)
      {
         this.xID = xxID;
         this.xCode = xxItemCode;
         this.xDesc = xxItemDesc;
         this.xName = xxShortName;
         this.xUnitID = xxUnitID;
         this.xRate = xxRate;
         this.xIDCType = xxIDCType;
         this.xIDCTypeValue = xxIDCTypeValue;
         this.xSeqNo = xxSeqNo;
         this.xV1 = xxV1;
         this.xV2 = xxV2;
         this.xV3 = xxV3;
      }
   }
   /// <summary>
   /// Project record keyed by xID with a name, description, code and sequence number.
   /// </summary>
   [Serializable()]
   public class MBProject
   {
      public string xID;
      public string xName;
      public string xDesc;
      public string xCode;
      public int xSeqNo;
      public MBProject()
      {
      }
      public MBProject(string xxID, string xxName, string xxDesc, string xxCode, int xxSeqNo)
      {
         this.xID = xxID;
         this.xName = xxName;
         this.xDesc = xxDesc;
         this.xCode = xxCode;
         this.xSeqNo = xxSeqNo;
      }
   }
   /// <summary>
   /// User record with a password, two e-mail addresses, two IMEI numbers and two mobile numbers.
   /// </summary>
   [Serializable()]
   public class MBUser
   {
      public string xID;
      public string xName;
      public string xPassword;
      public string xEmailID1;
      public string xEmailID2;
      public string xIMEINo1;
      public string xIMEINo2;
      public string xMobileNo1;
      public string xMobileNo2;
      /// <summary>
      /// Starts at 1 and no constructor here changes it.
      /// </summary>
      public short xIsLive = 1;
      public MBUser()
      {
      }
      /// <summary>
      /// Takes only the first IMEI number and always sets xIMEINo2 to "-"; the password is the last
      /// argument although it is assigned second, so positional callers must keep that order.
      /// </summary>
      public MBUser(string xxID, string xxName, string xxEmailID1, string xxEmailID2, string xxIMEINo1, string xxMobileNo1, string xxMobileNo2, string xxPassword)
      {
         this.xID = xxID;
         this.xName = xxName;
         this.xPassword = xxPassword;
         this.xEmailID1 = xxEmailID1;
         this.xEmailID2 = xxEmailID2;
         this.xIMEINo1 = xxIMEINo1;
         this.xIMEINo2 = "-";
         this.xMobileNo1 = xxMobileNo1;
         this.xMobileNo2 = xxMobileNo2;
      }
   }
   /// <summary>
   /// Links a project to a user with a grade id.
   /// </summary>
   [Serializable()]
   public class MBPrjUser
   {
      public string xPrjID;
      public string xUserID;
      /// <summary>
      /// Grade "9" applies whenever the parameterless or two-argument constructor is used; only the
      /// three-argument form replaces it.
      /// </summary>
      public string xGradeID = "9";
      public MBPrjUser()
      {
      }
      public MBPrjUser(string xxPrjID, string xxUserID)
      {
         this.xPrjID = xxPrjID;
         this.xUserID = xxUserID;
      }
      public MBPrjUser(string xxPrjID, string xxUserID, string xxGradeID)
      {
         this.xPrjID = xxPrjID;
         this.xUserID = xxUserID;
         this.xGradeID = xxGradeID;
      }
   }
   /// <summary>
   /// Id and name pair for a grade.
   /// </summary>
   [Serializable()]
   public class MBPrjUserGrade
   {
      public string xID;
      /// <summary>
      /// Grade
      /// </summary>
      public string xName;
      public MBPrjUserGrade()
      {
      }
      public MBPrjUserGrade(string xxID, string xxName)
      {
         this.xID = xxID;
         this.xName = xxName;
      }
   }
   /// <summary>
   /// Project-to-user link shaped like MBPrjUser but without a grade.
   /// </summary>
   [Serializable()]
   public class MBMoAppPrjUser
   {
      public string xPrjID;
      public string xUserID;
      public MBMoAppPrjUser()
      {
      }
      public MBMoAppPrjUser(string xxPrjID, string xxUserID)
      {
         this.xPrjID = xxPrjID;
         this.xUserID = xxUserID;
      }
   }
   /// <summary>
   /// Role id and name.
   /// </summary>
   [Serializable()]
   public class MBRole
   {
      public string xID;
      /// <summary>
      /// Role Name
      /// </summary>
      public string xName;
      public MBRole()
      {
      }
      public MBRole(string xxID, string xxName)
      {
         this.xID = xxID;
         this.xName = xxName;
      }
   }
   /// <summary>
   /// Assigns a role to a user within one project; MBAssignMBRole holds the same user-role link
   /// without the project.
   /// </summary>
   [Serializable()]
   public class MBAssignPrjRole
   {
      public string xPrjID;
      public string xUserID;
      public string xRoleID;
      public MBAssignPrjRole()
      {
      }
      public MBAssignPrjRole(string xxPrjID, string xxUserID, string xxRoleID)
      {
         this.xPrjID = xxPrjID;
         this.xUserID = xxUserID;
         this.xRoleID = xxRoleID;
      }
   }
   [Serializable()]
   public class MBAssignMBRole
   {
      public string xUserID;
      public string xRoleID;
      public MBAssignMBRole()
      {
      }
      public MBAssignMBRole(string xxUserID, string xxRoleID)
      {
         this.xUserID = xxUserID;
         this.xRoleID = xxRoleID;
      }
   }
   /// <summary>
   /// Read and write flags of one role on the entry named by xTBName; both flags are false after
   /// the parameterless constructor.
   /// </summary>
   [Serializable()]
   public class MBRoleRight
   {
      public string xRoleID;
      public string xTBName;
      public bool xRead;
      public bool xWrite;
      public MBRoleRight()
      {
      }
      public MBRoleRight(string xxRoleID, string xxTBName, bool xxRead, bool xxWrite)
      {
         this.xRoleID = xxRoleID;
         this.xTBName = xxTBName;
         this.xRead = xxRead;
         this.xWrite = xxWrite;
      }
   }
   /// <summary>
   /// Mapping row between the values xRPID and xResID.
   /// </summary>
   [Serializable()]
   public class MBRPResMap
   {
      public string xResID;
      public string xRPID;
      public MBRPResMap()
      {
      }
      /// <summary>
      /// Arguments come as xxRPID then xxResID, the reverse of the field declarations, so
      /// positional callers must pass xxRPID first.
      /// </summary>
      public MBRPResMap(string xxRPID, string xxResID)
      {
         this.xRPID = xxRPID;
         this.xResID = xxResID;
      }
   }
   /// <summary>
   /// Meeting header whose date and time are held as one string, so no parsing or validation
   /// happens here.
   /// </summary>
   [Serializable()]
   public class MBMeeting
   {
      public string xID9or12;
      public string xName;
      public string xDesc;
      public string xDateTime;
      public string xLocation;
      public MBMeeting()
      {
      }
   }
   /// <summary>
   /// Assignment type whose id and name default to "-"; the constructor takes the sequence number
   /// between the id and the name.
   /// </summary>
   [Serializable()]
   public class AssignmentType
   {
      public string xID = "-";
      public string xName = "-";
      public int xSeqNo;
      public AssignmentType() { }
      public AssignmentType(string xxID, int xxSeqNo, string xxName)
      {
         this.xID = xxID;
         this.xSeqNo = xxSeqNo;
         this.xName = xxName;
      }
   }
   /// <summary>
   /// Participants of a meeting held in one string; unlike most text fields in this file it starts
   /// empty rather than "-".
   /// </summary>
   [Serializable()]
   public class MBMeetingParticipant
   {
      public string xMeetID;
      public string xDesc = "-";
      public string xParticipants = "";
      public MBMeetingParticipant()
      {
      }
   }
   /// <summary>
   /// Attendees of a meeting, shaped like MBMeetingParticipant, with the list held in one string
   /// that starts empty.
   /// </summary>
   [Serializable()]
   public class MBMeetingAttendee
   {
      public string xMeetID;
      public string xDesc = "-";
      public string xAttendees = "";
      public MBMeetingAttendee()
      {
      }
   }
   /// <summary>
   /// Record of one message sent for a meeting with separate e-mail and SMS texts; this class has
   /// no initializers, so every field starts null.
   /// </summary>
   [Serializable()]
   public class MBMeetingSentMail
   {
      public string xID18;
      /// <summary>
      /// Separator ;
      /// </summary>
      public string xParticipants;
      public string xSubject;
      public string xEmailMessage;
      public string xSMSMessage;
      //!Fields_Only_For_Backup_Sync=========
      public string xWAppMessage;
      public string xTimestamp;
      /// <summary>
      /// wh="W/Hatsapp" s="SMS"
      /// </summary>
      public string xMailType;
      //!End_Fields_Only_For_Backup_Sync=========
      public MBMeetingSentMail()
      {
      }
   }
   /// <summary>
   /// Agenda line of a meeting with a number, text and sequence number, text defaulting to "-";
   /// MBMeetingMinute has the identical shape for minutes.
   /// </summary>
   [Serializable()]
   public class MBMeetingAgenda
   {
      public string xNo = "-";
      public string xID15 = "-";
      public string xText = "-";
      public int xSeqNo;
      public MBMeetingAgenda()
      {
      }
   }
   [Serializable()]
   public class MBMeetingMinute
   {
      public string xNo = "-";
      public string xID15 = "-";
      public string xText = "-";
      public int xSeqNo;
      public MBMeetingMinute()
      {
      }
   }
   /// <summary>
   /// Task raised from a meeting with a type, description, target date, the assigning user and up
   /// to three assignees; every text field starts at "-" and the status at "0".
   /// </summary>
   [Serializable()]
   public class MBAssignment
   {
      public string xTaskCode = "-";
      public string xID15 = "-";
      public string xTypeID = "-";
      public string xDesc = "-";
      /// <summary>
      /// Dates here are strings starting at "-", so this class does no date parsing.
      /// </summary>
      public string xTargetDate = "-";
      public string xAssignedBy = "-";
      public string xAssignedTo1 = "-";
      public string xAssignedTo2 = "-";
      public string xAssignedTo3 = "-";
      /// <summary>
      /// xStatus = "0" :- Pending
      /// xStatus = "1" :- Pending Close
      /// xStatus = "2" :- Close
      /// xStatus = "3" :- Close
      /// </summary>
      public string xStatus = "0";
      /// <summary>
      /// xStatus = "2" :- Save Remarks
      /// xStatus = "3" :- Reject Remarks
      /// </summary>
      public string xCompletionRemark = "-";
      /// <summary>
      /// xStatus = "0" :- Assigned Date as Assigned
      /// xStatus = "1" :- Close By Incharge
      /// xStatus = "2" :- Accept date
      /// xStatus = "3" :- Rejected date 
      /// </summary>
      public string xCompletionDate = "-";
      //!Fields_Only_For_Backup_Sync=========
      public string xTimestamp = "-";
      /// <summary>
      /// The three xx-prefixed fields carry project, meeting group and meeting names alongside the
      /// task record.
      /// </summary>
      public string xxPrjName = "-";
      public string xxMeetGrp = "-";
      public string xxMeetName = "-";
      //!End_Fields_Only_For_Backup_Sync=========
      public int xSeqNo;
      public MBAssignment()
      {
      }
   }
   /// <summary>
   /// Remark on an assignment with date, author, text and timestamp, all defaulting to "-".
   /// </summary>
   [Serializable()]
   public class MBAssignRemark
   {
      public string xID18 = "-";
      public string xDate = "-";
      public string xBy = "-";
      public string xRemark = "-";
      public string xTimestamp = "-";
      public int xSeqNo;
      public MBAssignRemark()
      {
      }
   }
   /// <summary>
   /// Completion entry for a meeting task with an incharge id and revision number; the status
   /// starts at "-", which is none of the listed codes, until it is set.
   /// </summary>
   [Serializable()]
   public class MBMeetingTaskComplete
   {
      public string xID = "-";
      public string xInchargeID = "-";
      public string xRevNo = "-";
      /// <summary>
      /// xStatus = "0" :- Pending
      /// xStatus = "1" :- Pending Close
      /// xStatus = "2" :- Close
      /// xStatus = "3" :- Pending Remarks
      /// </summary>
      public string xStatus = "-";
      /// <summary>
      /// xStatus = "2" :- Close Remarks
      /// xStatus = "3" :- Pending Remarks
      /// </summary>
      public string xRemark = "-";
      public MBMeetingTaskComplete()
      {
      }
   }
   /// <summary>
   /// Date record with start and end timestamps, a user and a remark, all strings stored exactly as
   /// the constructor receives them.
   /// </summary>
   [Serializable()]
   public class MBRelDate
   {
      public string xDate;
      public string xStartTimestamp;
      public string xEndTimestamp;
      public string xUserID;
      public string xRemark;
      public MBRelDate()
      {
      }
      public MBRelDate(string xxDate, string xxStartTimestamp, string xxEndTimestamp, string xxUserID, string xxRemark)
      {
         this.xDate = xxDate;
         this.xStartTimestamp = xxStartTimestamp;
         this.xEndTimestamp = xxEndTimestamp;
         this.xUserID = xxUserID;
         this.xRemark = xxRemark;
      }
   }
   #endregion
   #region Backup
   /// <summary>
   /// Backup aggregate: each list is created empty when the object is built, so a new instance
   /// exposes empty lists rather than null and callers can Add to or iterate them directly.
   /// </summary>
   [Serializable()]
   public class BackUpDataMB
   {
      public List<Resource> xLstRes = new List<Resource>();
      public List<ResComposition> xLstResComposition = new List<ResComposition>();
      public List<SS> xLstSubset = new List<SS>();
      public List<ResRate> xLstResRate = new List<ResRate>();
      public List<MBIDC> xLstIDC = new List<MBIDC>();
      public List<Processor> xLstProcessor = new List<Processor>();
      public List<Unit> xLstUnit = new List<Unit>();
      public List<SAPResMap> xLstSAPResMap = new List<SAPResMap>();
      public List<MBRPResMap> xLstRPResMap = new List<MBRPResMap>();

      public List<MBProject> xLstProjects = new List<MBProject>();
      public List<MBUser> xLstUsers = new List<MBUser>();
      public List<MBPrjUser> xLstPrjUsers = new List<MBPrjUser>();
      public List<MBMoAppPrjUser> xLstMoAppPrjUsers = new List<MBMoAppPrjUser>();
      public BackUpDataMB()
      {
      }
   }
   #endregion
   #region Auto Scheduling
   /// <summary>
   /// Start and end dates for one item and component on a work front within a plan, with a sequence
   /// number.
   /// </summary>
   [Serializable()]
   public class TargetDate
   {
      public string xID;
      public string xPlanID;
      public string xWFID9;
      public string xItemID;
      public string xComp;
      public string xStartDate;
      public string xEndDate;
      public int xSeqNo;
      public TargetDate()
      {
      }
      /// <summary>
      /// xID is not among the arguments and stays null after this constructor, so it must be
      /// assigned separately.
      /// </summary>
      public TargetDate(string xxPlanID, string xxWFID9, string xxItemID, string xxComp, string xxStartDate, string xxEndDate, int xxSeqNo)
      {
         this.xPlanID = xxPlanID;
         this.xWFID9 = xxWFID9;
         this.xItemID = xxItemID;
         this.xComp = xxComp;
         this.xStartDate = xxStartDate;
         this.xEndDate = xxEndDate;
         this.xSeqNo = xxSeqNo;
      }
   }
   #endregion
   #region Monitring ======
   /// <summary>
   /// Planned item on a work front with quantity, rate, item and work-front sequence numbers, and a
   /// major-item flag that defaults to true.
   /// </summary>
   [Serializable()]
   public class MoPlanWFItem
   {
      public string xPlanID;
      public string xWFID9;
      public string xItemID;
      public string xCompName;
      public double xQty;
      public double xRate;
      public int xItemSeqNo;
      public int xWFSeqNo;
      public bool xItemMajor = true;
      public MoPlanWFItem()
      {
      }
      /// <summary>
      /// Eight-argument form: xItemMajor keeps its initializer value true. A positional call with
      /// exactly these eight arguments also fits the named form below, but C# prefers the overload
      /// that needs no default value, so this one is chosen; both give the same result.
      /// </summary>
      public MoPlanWFItem(string xPlanID, string xWFID9, string xItemID, string xCompName, double xQty, double xRate, int xItemSeqNo, int xWFSeqNo)
      {
         this.xPlanID = xPlanID;
         this.xWFID9 = xWFID9;
         this.xItemID = xItemID;
         this.xCompName = xCompName;
         this.xQty = xQty;
         this.xRate = xRate;
         this.xItemSeqNo = xItemSeqNo;
         this.xWFSeqNo = xWFSeqNo;
      }
      /// <summary>
      /// Nine-argument form that takes xItemMajor fifth, after the component name; passing false
      /// here, directly or through the named form below, yields a non-major item.
      /// </summary>
      public MoPlanWFItem(string xPlanID, string xWFID9, string xItemID, string xCompName, bool xItemMajor, double xQty, double xRate, int xItemSeqNo, int xWFSeqNo)
      {
         this.xPlanID = xPlanID;
         this.xWFID9 = xWFID9;
         this.xItemID = xItemID;
         this.xCompName = xCompName;
         this.xQty = xQty;
         this.xRate = xRate;
         this.xItemSeqNo = xItemSeqNo;
         this.xWFSeqNo = xWFSeqNo;
         this.xItemMajor = xItemMajor;
      }
      /// <summary>
      /// Named form used by the demo data (PTM_DemoProject_1.MoPlans): the arguments in the order of the constructor
      /// above - plan (RpOrdr), work front (RpItm), item (RpPsnArcWC), composition (RpPsnArcGrp), major item
      /// (RpPrfZrplnTy, true when left out, as with the eight-argument form), quantity, rate, item and work-front order.
      /// </summary>
      public MoPlanWFItem(string RpOrdr, string RpItm, string RpPsnArcWC, string RpPsnArcGrp, double RpPsnArcMAt, double RpPsnArcMMc, int RpOpSeq, int RpItmLvl, bool RpPrfZrplnTy = true)
         : this(RpOrdr, RpItm, RpPsnArcWC, RpPsnArcGrp, RpPrfZrplnTy, RpPsnArcMAt, RpPsnArcMMc, RpOpSeq, RpItmLvl)
      {
      }
   }
   /// <summary>
   /// Worksheet of one plan: the plan id plus its rows, with an empty row list unless one is
   /// supplied.
   /// </summary>
   [Serializable()]
   public class MoPlanWS
   {
      public string xPlanID;
      public List<MoWFItemRow> xLstWFItemRows = new List<MoWFItemRow>();
      public MoPlanWS()
      {
      }
      public MoPlanWS(string xxMonthPlan)
      {
         this.xPlanID = xxMonthPlan;
      }
      /// <summary>
      /// Stores the given list reference itself, not a copy, so later changes through the caller's
      /// list show up in this worksheet and the reverse.
      /// </summary>
      public MoPlanWS(string xxMonthPlan, List<MoWFItemRow> xxLst)
      {
         this.xPlanID = xxMonthPlan;
         this.xLstWFItemRows = xxLst;
      }
   }
   /// <summary>
   /// Row of a plan worksheet for one work front, item and component, carrying a total quantity, a
   /// dirty flag and its cells.
   /// </summary>
   [Serializable()]
   public class MoWFItemRow
   {
      public string xID; // Combine Workfront , Item , Activity other wise error comp with workfront only Month Plan id 
      public string xWFID9;
      public string xItemID;
      public string xCompName;
      public double xTWDQty;
      public bool xIsDirty;
      /// <summary>
      /// Each row starts with its own empty list; the copying constructor replaces it with another
      /// new list.
      /// </summary>
      public List<MoPlanCell> xLstPlanCells = new List<MoPlanCell>();

      public MoWFItemRow()
      {
      }
      /// <summary>
      /// Builds a blank row for another plan from an existing one: only the work front, item and
      /// component are copied, xID takes the new plan id, the total resets to 0, xIsDirty to false,
      /// and a fresh cell list means the two rows share no cells.
      /// </summary>
      public MoWFItemRow(MoWFItemRow xT, string xPlanId)
      {
         this.xID = xPlanId;
         this.xWFID9 = xT.xWFID9;
         this.xItemID = xT.xItemID;
         this.xCompName = xT.xCompName;
         this.xTWDQty = 0;
         this.xIsDirty = false;
         this.xLstPlanCells = new List<MoPlanCell>();
      }
      /// <summary>
      /// Rows from this and the next constructor start with xIsDirty true, unlike the copying
      /// constructor above, and keep the empty cell list from the initializer.
      /// </summary>
      public MoWFItemRow(string xxPlanID, string xxWFID9, string xxItemID, string xxCompName)
      {
         this.xID = xxPlanID; // Combine Workfront , Item , Activity other wise error comp with workfront only Month Plan id 
         this.xWFID9 = xxWFID9;
         this.xItemID = xxItemID;
         this.xCompName = xxCompName;
         this.xIsDirty = true;
      }
      /// <summary>
      /// Takes the key fields from a planned item but not its quantity or rate, so xTWDQty stays 0.
      /// </summary>
      public MoWFItemRow(string xxPlanID, MoPlanWFItem xMoPlanWFItem)
      {
         this.xID = xxPlanID; // Combine Workfront , Item , Activity other wise error comp with workfront only Month Plan id 
         this.xWFID9 = xMoPlanWFItem.xWFID9;
         this.xItemID = xMoPlanWFItem.xItemID;
         this.xCompName = xMoPlanWFItem.xCompName;
         this.xIsDirty = true;
      }
   }
   /// <summary>
   /// One cell of a row: the xWDQty and xPlanQty values for one execution month, keyed by plan,
   /// work front, item and component.
   /// </summary>
   [Serializable()]
   public class MoPlanCell
   {
      public string xPlanID; // Combine Workfront , Item , Activity other wise error comp with workfront only Month Plan id 
      public string xWFID9;
      public string xItemID;
      public string xCompName;
      public string xMonthExec;
      public double xWDQty;
      public double xPlanQty;
      public MoPlanCell()
      {
      }
      /// <summary>
      /// The argument named xPercent is stored in xPlanQty and xWDQuantity in xWDQty; for example
      /// the trailing values 25 and 400 give xPlanQty 25 and xWDQty 400.
      /// </summary>
      public MoPlanCell(string xPlanID, string xWFID9, string xItemID, string xCompName, string xMonthExec, double xPercent, double xWDQuantity)
      {
         this.xPlanID = xPlanID; // Combine Workfront , Item , Activity other wise error comp with workfront only Month Plan id 
         this.xWFID9 = xWFID9;
         this.xItemID = xItemID;
         this.xCompName = xCompName;
         this.xMonthExec = xMonthExec;
         this.xWDQty = xWDQuantity;
         this.xPlanQty = xPercent;
      }
      /// <summary>
      /// Copies the four key fields from the planned item and ignores its quantity and rate; the
      /// month and both quantities come from the other arguments, mapped as in the constructor
      /// above.
      /// </summary>
      public MoPlanCell(MoPlanWFItem xWFItem, string xMonthExec, double xPercent, double xWDQuantity)
      {
         this.xPlanID = xWFItem.xPlanID; // Combine Workfront , Item , Activity other wise error comp with workfront only Month Plan id 
         this.xWFID9 = xWFItem.xWFID9;
         this.xItemID = xWFItem.xItemID;
         this.xCompName = xWFItem.xCompName;
         this.xMonthExec = xMonthExec;
         this.xWDQty = xWDQuantity;
         this.xPlanQty = xPercent;
      }
   }
   /// <summary>
   /// Item line with unit, unit rate and three quantity-amount pairs: contract, previous and IPC.
   /// </summary>
   [Serializable()]
   public class MoIPC
   {
      public string xMonth6;
      public int xSeqNo;
      public string xItemCode;
      public string xItemName;
      public string xUnit;
      public double xUnitRate;
      public double xContQty;
      public double xContAmt;
      public double xPrevQty;
      public double xPrevAmt;
      public double xIPCQty;
      public double xIPCAmt;
      public MoIPC()
      {
      }
      /// <summary>
      /// Amounts are taken as passed rather than computed from rate times quantity, and xMonth6 and
      /// xSeqNo are left at null and 0.
      /// </summary>
      public MoIPC(string xxItemCode, string xxItemName, string xxUnit, double xxUnitRate, double xxContQty, double xxContAmt, double xxPrevQty, double xxPrevAmt, double xxIPCQty, double xxIPCAmt)
      {
         this.xItemCode = xxItemCode;
         this.xItemName = xxItemName;
         this.xUnit = xxUnit;
         this.xUnitRate = xxUnitRate;
         this.xContQty = xxContQty;
         this.xContAmt = xxContAmt;
         this.xPrevQty = xxPrevQty;
         this.xPrevAmt = xxPrevAmt;
         this.xIPCQty = xxIPCQty;
         this.xIPCAmt = xxIPCAmt;
      }
   }
   /// <summary>
   /// Five weekly values W1 to W5 for one month, plan, work front, item and unit, the text keys
   /// defaulting to "-".
   /// </summary>
   [Serializable()]
   public class MoPlanWeeklyDist
   {
      public string xMonth = "-";
      public string xPlanID = "-";
      public string xWFID9 = "-";
      public string xItemID = "-";
      public string xUnitID = "-";
      public double xW1;
      public double xW2;
      public double xW3;
      public double xW4;
      public double xW5;
      public MoPlanWeeklyDist()
      {
      }
      /// <summary>
      /// The argument xxMonthExec goes to xMonth and xxMonthPlan to xPlanID, followed by the keys
      /// and the five week values in order.
      /// </summary>
      public MoPlanWeeklyDist(string xxMonthExec, string xxMonthPlan, string xxWFID9, string xxItemID, string xxUnitID, double xxW1, double xxW2, double xxW3, double xxW4, double xxW5)
      {
         this.xMonth = xxMonthExec;
         this.xPlanID = xxMonthPlan;
         this.xWFID9 = xxWFID9;
         this.xItemID = xxItemID;
         this.xUnitID = xxUnitID;
         this.xW1 = xxW1;
         this.xW2 = xxW2;
         this.xW3 = xxW3;
         this.xW4 = xxW4;
         this.xW5 = xxW5;
      }
      /// <summary>
      /// Named form used by the demo data (PTM_DemoProject_1.MoPlans), in the order of the constructor above: exec month
      /// (RsPrdMnth), plan month (RpOrdr), work front (RpItm), item (RpPsnArcWC), unit (RpPsnArcGrp) and the five
      /// weekly quantities.
      /// </summary>
      public MoPlanWeeklyDist(double RsPrdWkMAt01, double RsPrdWkMAt02, double RsPrdWkMAt03, double RsPrdWkMAt04, double RsPrdWkMAt05,
         string RsPrdMnth, string RpOrdr, string RpItm, string RpPsnArcWC, string RpPsnArcGrp)
         : this(RsPrdMnth, RpOrdr, RpItm, RpPsnArcWC, RpPsnArcGrp, RsPrdWkMAt01, RsPrdWkMAt02, RsPrdWkMAt03, RsPrdWkMAt04, RsPrdWkMAt05)
      {
      }
   }
   /// <summary>
   /// Definition of one report row: report name, row name and number, unit and row type, text
   /// fields defaulting to "-".
   /// </summary>
   [Serializable()]
   public class RepQSDef
   {
      public string xRepName = "-";
      public string xRowName = "-";
      public int xRowNo;
      public string xUnitID = "-";
      public string xRowtype = "-";

      public RepQSDef()
      {
      }
      public RepQSDef(string xxRepName, string xxRowName, int xxRowNo, string xxUnitID, string xxRowtype)
      {
         this.xRepName = xxRepName;
         this.xRowName = xxRowName;
         this.xRowNo = xxRowNo;
         this.xUnitID = xxUnitID;
         this.xRowtype = xxRowtype;
      }
   }
   #endregion
}
