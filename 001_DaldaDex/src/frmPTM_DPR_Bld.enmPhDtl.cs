namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld
    {
        /// <summary>
        /// Fixed columns of the building DPR grid that carry a dropdown (see xGetRow): 2 floor,
        /// 3 work front, 4 item under the work front, 5 activity (the task item), 6 composition.
        /// </summary>
        private enum enmPhDtl
        {
            Floor9 = 2,
            WF9 = 3,
            Item8 = 4,
            Act8 = 5,
            ItemComp6 = 6
        }
    }
}
