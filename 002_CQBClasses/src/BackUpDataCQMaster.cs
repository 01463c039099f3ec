/*
 * Bundles seven lists of master records (projects, users, roles, their assignments and rights)
 * into one serializable object, so they can be stored or moved together as a single graph.
 */
using System;
using DrareRel;
using System.Collections.Generic;

namespace CQBClasses
{
    [Serializable]
    public class BackUpDataCQMaster
    {
        /// <summary>
        /// Every list starts empty rather than null, so a fresh instance can be iterated or added
        /// to without null checks.
        /// </summary>
        public List<MBProject> xLstProjects = new List<MBProject>();
        public List<MBUser> xLstUsers = new List<MBUser>();
        public List<MBPrjUser> xLstPrjUsers = new List<MBPrjUser>();
        public List<MBRole> xLstRoles = new List<MBRole>();
        public List<MBAssignPrjRole> xLstAssignRoles = new List<MBAssignPrjRole>();
        public List<MBAssignMBRole> xLstAssignMBRoles = new List<MBAssignMBRole>();
        public List<MBRoleRight> xLstRoleRights = new List<MBRoleRight>();
    }
}
