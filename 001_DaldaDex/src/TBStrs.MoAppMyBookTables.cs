/*
 * Maps a table name to a fixed, ordered list of TBStr column descriptors. One method covers the
 * MoApp group of tables and the other covers the MyBook group. Each method tests the name against
 * a chain of exact, case-sensitive string comparisons. The first match fills a fresh list with
 * that table's columns and returns it at once, so the branches after it are not reached. A name
 * that matches nothing, including null, falls through to an empty list, and any exception raised
 * while building is caught and also becomes an empty list; the methods share no state, so calls
 * are independent and their order does not matter.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
namespace DaldaDex
{
    public partial class TBStrs
    {
        /// <summary>
        /// Returns the columns of one MoApp table in declaration order. For example,
        /// "PTM_MoApp_UserInActive" yields 3 entries, while "PTM_MyBookMoAppPrjUser" yields an
        /// empty list here because only xGetTBColumns_MyBook handles that name.
        /// </summary>
        public static List<TBStr> xGetTBColumns_MoApp(string xTBName)
        {
            // Wraps the whole lookup so that a failure in a TBStr constructor or a list add comes
            // back as an empty list instead of propagating. Callers therefore cannot tell a failed
            // build from an unknown table name.
            try
            {
                // A new list is built on every call, so a caller that edits the returned list
                // changes nothing seen by later calls.
                List<TBStr> mProp = new List<TBStr>();


                // String equality here is ordinal and case-sensitive, so "ptm_moapp_userform"
                // matches no branch. A null name compares unequal to every literal without
                // throwing and ends in the empty-list fallback.
                if (xTBName == "PTM_MoApp_UserForm")
                {
                    // Each TBStr takes, in order, the table name, the column name, a SQL type
                    // name, a length as text and a marker. The length is a number only for varchar
                    // columns and empty otherwise, and the marker is "PK", "UNIQUE" or "-". This
                    // table gets ten columns, with xID first and the only one marked PK.
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xID", "int", "", "PK"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xUserId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xFormId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xType", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xUserType", "varchar", "5", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xUserName", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xUserMobNo", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xFormName", "varchar", "200", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xTimeStamp", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserForm", "xLogInUserId", "varchar", "20", "-"));

                    // Returning here ends the chain, so a later branch repeating this table name
                    // would never be used; order among branches only matters for duplicate names.
                    return mProp;

                }




                // Three varchar columns with no PK marker. xType is length 5 here, unlike the
                // length-20 xType in UserForm and IniMsg, so lengths cannot be copied between
                // tables that share a column name.
                if (xTBName == "PTM_MoApp_UserInActive")
                {
                    mProp.Add(new TBStr("PTM_MoApp_UserInActive", "xUserId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserInActive", "xFormId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_UserInActive", "xType", "varchar", "5", "-"));

                    return mProp;

                }



                // Nine columns; xID is the PK and SeqNo is the only other int, with an empty
                // length like every non-varchar column.
                if (xTBName == "PTM_MoApp_IniMsg")
                {
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "xID", "int", "", "PK"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "xProcId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "xType", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "V1", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "V2", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "V3", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "xUserId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "xTimeStamp", "varchar", "20", "-"));
                    // SeqNo has no x prefix; column names are passed through exactly as written,
                    // so keep the spelling when matching against them.
                    mProp.Add(new TBStr("PTM_MoApp_IniMsg", "SeqNo", "int", "", "-"));

                    return mProp;

                }


                // Eleven columns, none marked PK. The first seven are varchar and the last four
                // are numeric types with empty lengths.
                if (xTBName == "PTM_MoApp_DLImage")
                {
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xWF", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xItem", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xRes", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xProcessor", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xImageId", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xSender", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xKMtr", "varchar", "10", "-"));
                    // float and smallint entries pass "" as the length; keep that pattern when
                    // adding numeric columns so only varchar entries carry a size.
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xL", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xB", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xD", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_DLImage", "xV1", "smallint", "", "-"));

                    return mProp;

                }


                // Four columns, with xID as the PK.
                if (xTBName == "PTM_MoApp_Message")
                {
                    mProp.Add(new TBStr("PTM_MoApp_Message", "xID", "int", "", "PK"));
                    // xUserId is bigint in this table, whereas the other MoApp tables declare
                    // xUserId as varchar(20). The type belongs to each table and must be read from
                    // its own branch.
                    mProp.Add(new TBStr("PTM_MoApp_Message", "xUserId", "bigint", "", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_Message", "xMessage", "varchar", "200", "-"));
                    mProp.Add(new TBStr("PTM_MoApp_Message", "CreatedDate", "varchar", "20", "-"));

                    return mProp;

                }

                // Reached only when no branch matched. It returns an empty list rather than null,
                // so every path out of this method yields a non-null list.
                return new List<TBStr>();
            }
            catch (Exception)
            {
                // Gives the same empty result as the no-match path, so an exception looks the same
                // as an unknown name.
                return new List<TBStr>();
            }
        }



        /// <summary>
        /// Returns the columns of one MyBook table in declaration order, using the same first-match
        /// chain and empty-list fallbacks as xGetTBColumns_MoApp. For example, "PTM_MyBookRole"
        /// yields 2 entries and "PTM_MoApp_Message" yields none.
        /// </summary>
        public static List<TBStr> xGetTBColumns_MyBook(string xTBName)
        {
            try
            {
                // A fresh list is built per call, as in the MoApp method, so returned lists are
                // never shared between callers.
                List<TBStr> mProp = new List<TBStr>();


                // Eleven columns, none marked PK. xQuantity and the two MF values are float and
                // xSeqNo is bigint, all with empty lengths.
                if (xTBName == "PTM_MyBookComposition")
                {
                    // xxID, with the doubled prefix, is a different column name from xID and is
                    // used exactly as written.
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xxID", "varchar", "10", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xVerID", "varchar", "10", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xPResID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xPCompName", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xCResID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xCCompName", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xQuantity", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xSeqNo", "bigint", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xMFCoeff", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xMFWastage", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookComposition", "xRemark", "varchar", "500", "-"));

                    return mProp;

                }


                // Three columns, and no entry is marked PK, so this list names no key of its own.
                if (xTBName == "PTM_MyBookSS")
                {
                    mProp.Add(new TBStr("PTM_MyBookSS", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookSS", "xName", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookSS", "xSeqNo", "bigint", "", "-"));


                    return mProp;

                }



                // Two varchar(20) columns and nothing else, neither marked PK.
                if (xTBName == "PTM_MyBookRPResMap")
                {
                    mProp.Add(new TBStr("PTM_MyBookRPResMap", "xRPID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRPResMap", "xResID", "varchar", "20", "-"));


                    return mProp;

                }


                // Sixteen columns. xCode, xDesc and xName are varchar(1000), every xV column is
                // varchar(500), and xIDCTypeValue and xRate are float.
                if (xTBName == "PTM_MyBookIDC")
                {
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xCode", "varchar", "1000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xDesc", "varchar", "1000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xName", "varchar", "1000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xUnitID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xIDCType", "varchar", "20", "-"));
                    // This is a numeric column, so the length argument is empty.
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xIDCTypeValue", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xSeqNo", "int", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV1", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV2", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV3", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xRate", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV11", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV12", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV13", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV14", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV15", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookIDC", "xV16", "varchar", "500", "-"));

                    return mProp;

                }



                // Five varchar columns. xPrjID is length 20 here, while PTM_MyBookPrjUser and
                // PTM_MyBookMoAppPrjUser declare xPrjID as length 100.
                if (xTBName == "PTM_MyBookProcessor")
                {
                    mProp.Add(new TBStr("PTM_MyBookProcessor", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProcessor", "xCode", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProcessor", "xName", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProcessor", "xDescription", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProcessor", "xPrjID", "varchar", "20", "-"));


                    return mProp;
                }


                // Four columns, with xSeqNo as bigint. Other MyBook tables such as PTM_MyBookIDC
                // declare xSeqNo as int, so the type must be taken from each branch.
                if (xTBName == "PTM_MyBookUnit")
                {
                    mProp.Add(new TBStr("PTM_MyBookUnit", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUnit", "xName", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUnit", "xDescription", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUnit", "xSeqNo", "bigint", "", "-"));
                    return mProp;
                }






                // Five varchar columns; both timestamps and xRelDate are held as varchar(20) text
                // rather than a date type.
                if (xTBName == "PTM_MyBookRelDate")
                {
                    mProp.Add(new TBStr("PTM_MyBookRelDate", "xRelDate", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRelDate", "xStartTimestamp", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRelDate", "xEndTimestamp", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRelDate", "xUserID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRelDate", "xRemark", "varchar", "200", "-"));
                    return mProp;
                }

                // Fifteen columns mixing varchar, bigint, float, bit and smallint. xAUorBrand is
                // varchar with length 2, and V1 has no x prefix, so both must be kept exactly as
                // written.
                if (xTBName == "PTM_MyBookResource")
                {
                    mProp.Add(new TBStr("PTM_MyBookResource", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xCode", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xName", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xDescription", "varchar", "1000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xUnitID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xSeqNo", "bigint", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xRate", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xAUMF", "float", "", "-"));
                    // bit and smallint columns also take an empty length, like the other numeric
                    // types.
                    mProp.Add(new TBStr("PTM_MyBookResource", "xTimeDependent", "bit", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xMultiTask", "smallint", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xCapacity", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xClubDist", "float", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "V1", "bigint", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xAUorBrand", "varchar", "2", "-"));
                    mProp.Add(new TBStr("PTM_MyBookResource", "xAdvNoticeDays", "float", "", "-"));
                    return mProp;
                }






                // Five columns; xCode is limited to length 10 in this table.
                if (xTBName == "PTM_MyBookProject")
                {
                    mProp.Add(new TBStr("PTM_MyBookProject", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProject", "xName", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProject", "xDesc", "varchar", "200", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProject", "xCode", "varchar", "10", "-"));
                    mProp.Add(new TBStr("PTM_MyBookProject", "xSeqNo", "bigint", "", "-"));
                    return mProp;
                }



                // Ten columns, none marked PK. xIMEINo1 is the only column in either method
                // carrying the UNIQUE marker, and xIMEINo2 next to it carries none.
                if (xTBName == "PTM_MyBookUser")
                {
                    mProp.Add(new TBStr("PTM_MyBookUser", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xName", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xPassword", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xEmailID1", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xEmailID2", "varchar", "50", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xIMEINo1", "varchar", "50", "UNIQUE"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xIMEINo2", "varchar", "50", "-"));
                    // Both mobile-number columns are varchar with length 10.
                    mProp.Add(new TBStr("PTM_MyBookUser", "xMobileNo1", "varchar", "10", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xMobileNo2", "varchar", "10", "-"));
                    mProp.Add(new TBStr("PTM_MyBookUser", "xIsLive", "int", "", "-"));
                    return mProp;
                }


                // Four columns with xId (lower-case d) as the PK. That int key is the only
                // non-varchar column here.
                if (xTBName == "PTM_MyBookPrjUser")
                {
                    mProp.Add(new TBStr("PTM_MyBookPrjUser", "xId", "int", "", "PK"));
                    mProp.Add(new TBStr("PTM_MyBookPrjUser", "xPrjID", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjUser", "xUserID", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjUser", "xGradeID", "varchar", "20", "-"));
                    return mProp;
                }


                // The same columns as PTM_MyBookPrjUser without xGradeID: the xId PK plus xPrjID
                // and xUserID, both varchar(100).
                if (xTBName == "PTM_MyBookMoAppPrjUser")
                {
                    mProp.Add(new TBStr("PTM_MyBookMoAppPrjUser", "xId", "int", "", "PK"));
                    mProp.Add(new TBStr("PTM_MyBookMoAppPrjUser", "xPrjID", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMoAppPrjUser", "xUserID", "varchar", "100", "-"));
                    return mProp;
                }










                // Two columns: xID varchar(20) and xName varchar(100).
                if (xTBName == "PTM_MyBookRole")
                {
                    mProp.Add(new TBStr("PTM_MyBookRole", "xID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRole", "xName", "varchar", "100", "-"));
                    return mProp;
                }


                // Three varchar(20) columns, none marked PK.
                if (xTBName == "PTM_MyBookAssignRole")
                {
                    mProp.Add(new TBStr("PTM_MyBookAssignRole", "xPrjID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRole", "xUserID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRole", "xRoleID", "varchar", "20", "-"));
                    return mProp;
                }



                // The same as PTM_MyBookAssignRole without xPrjID: two varchar(20) columns.
                if (xTBName == "PTM_MyBookAssignMBRole")
                {
                    mProp.Add(new TBStr("PTM_MyBookAssignMBRole", "xUserID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignMBRole", "xRoleID", "varchar", "20", "-"));
                    return mProp;
                }




                // xTBName is varchar(200), and xRead and xWrite are bit columns with empty
                // lengths.
                if (xTBName == "PTM_MyBookRoleRight")
                {
                    mProp.Add(new TBStr("PTM_MyBookRoleRight", "xRoleID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRoleRight", "xTBName", "varchar", "200", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRoleRight", "xRead", "bit", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookRoleRight", "xWrite", "bit", "", "-"));

                    return mProp;
                }



                // Five varchar columns. xDesc is varchar(2000) and xDateTime is stored as text of
                // length 30.
                if (xTBName == "PTM_MyBookMeeting")
                {
                    mProp.Add(new TBStr("PTM_MyBookMeeting", "xName", "varchar", "200", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeeting", "xID9or12", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeeting", "xDesc", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeeting", "xDateTime", "varchar", "30", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeeting", "xLocation", "varchar", "200", "-"));
                    return mProp;
                }



                // Three varchar columns, two of them length 2000. Apart from the last column name,
                // this matches PTM_MyBookMeetingAttendees.
                if (xTBName == "PTM_MyBookMeetingParticipants")
                {
                    mProp.Add(new TBStr("PTM_MyBookMeetingParticipants", "xMeetID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingParticipants", "xDesc", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingParticipants", "xParticipants", "varchar", "2000", "-"));
                    return mProp;
                }


                // Mirrors PTM_MyBookMeetingParticipants, with xAttendees in place of
                // xParticipants.
                if (xTBName == "PTM_MyBookMeetingAttendees")
                {
                    mProp.Add(new TBStr("PTM_MyBookMeetingAttendees", "xMeetID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingAttendees", "xDesc", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingAttendees", "xAttendees", "varchar", "2000", "-"));
                    return mProp;
                }




                // Eight varchar columns. xParticipants and the three message bodies are each
                // length 2000.
                if (xTBName == "PTM_MyBookMeetingSentMails")
                {
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xID18", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xParticipants", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xSubject", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xEmailMessage", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xSMSMessage", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xWAppMessage", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xTimestamp", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingSentMails", "xMailType", "varchar", "50", "-"));

                    return mProp;
                }




                // Four columns identical in name, type and length to PTM_MyBookMeetingMinutes;
                // only the table name differs.
                if (xTBName == "PTM_MyBookMeetingAgenda")
                {
                    mProp.Add(new TBStr("PTM_MyBookMeetingAgenda", "xNo", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingAgenda", "xID15", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingAgenda", "xText", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingAgenda", "xSeqNo", "int", "", "-"));
                    return mProp;
                }

                // The same column set as PTM_MyBookMeetingAgenda, in the same order.
                if (xTBName == "PTM_MyBookMeetingMinutes")
                {
                    mProp.Add(new TBStr("PTM_MyBookMeetingMinutes", "xNo", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingMinutes", "xID15", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingMinutes", "xText", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookMeetingMinutes", "xSeqNo", "int", "", "-"));
                    return mProp;
                }


                // Fourteen columns. The three separate xAssignedTo columns are each varchar(100),
                // and xSeqNo is int.
                if (xTBName == "PTM_MyBookAssignments")
                {
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xTaskCode", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xID15", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xTypeID", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xDesc", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xTargetDate", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xAssignedBy", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xAssignedTo1", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xAssignedTo2", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xAssignedTo3", "varchar", "100", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xStatus", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xCompletionRemark", "varchar", "500", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xCompletionDate", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xSeqNo", "int", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignments", "xTimestamp", "varchar", "20", "-"));
                    return mProp;
                }


                // Six columns; xRemark is varchar(2000) and xSeqNo is int.
                if (xTBName == "PTM_MyBookAssignRemarks")
                {
                    mProp.Add(new TBStr("PTM_MyBookAssignRemarks", "xID18", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRemarks", "xDate", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRemarks", "xBy", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRemarks", "xRemark", "varchar", "2000", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRemarks", "xSeqNo", "int", "", "-"));
                    mProp.Add(new TBStr("PTM_MyBookAssignRemarks", "xTimestamp", "varchar", "20", "-"));
                    return mProp;
                }



                ///Planner Tool


                if (xTBName == "PTM_MyBookPrjReCon")
                {
                    // Fourteen columns: xType, xDate and xSeqNo, then ten varchar(800) columns xV1
                    // through xV10, then xFont varchar(30).
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xType", "varchar", "30", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xDate", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xSeqNo", "int", "", "-"));

                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV1", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV2", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV3", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV4", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV5", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV6", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV7", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV8", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV9", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xV10", "varchar", "800", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPrjReCon", "xFont", "varchar", "30", "-"));
                    return mProp;
                }

                // Five varchar columns whose names lack the x prefix used elsewhere, so they must
                // be spelled exactly as here.
                if (xTBName == "PTM_MyBookPlannerLogIns")
                {
                    mProp.Add(new TBStr("PTM_MyBookPlannerLogIns", "UserIn", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPlannerLogIns", "DateTimeIn", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPlannerLogIns", "UserOut", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPlannerLogIns", "DateTimeOut", "varchar", "20", "-"));
                    mProp.Add(new TBStr("PTM_MyBookPlannerLogIns", "MachineID", "varchar", "50", "-"));

                    return mProp;
                }

                // No MyBook branch matched, so an empty list is returned and never null.
                return new List<TBStr>();
            }
            catch (Exception)
            {
                // Any exception while building yields the same empty list as an unknown name.
                return new List<TBStr>();
            }
        }
    }
}
