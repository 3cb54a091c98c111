/*
 * Holds settings read before startup as public fields; JumpUrlRegExs starts as one empty string,
 * and the other fields keep defaults until assigned.
 */
namespace RensaVio
{
    //起動前に読み込んだ情報を渡すデータの型
    public class Class_NetInitData
    {
        public Class_InfoPanel_Manager.InfoPanelData Main_InfoPanelData;
        public Class_InfoPanel_Manager.InfoPanelData Print_InfoPanelData;
        public string[] JumpUrlRegExs = new string[] { "" };
        public int NetSetAddressAnalyzeData_ModifyDate;
        public Class_InfoIEcontrol.ControlStteing InfoIEcontrolControlStteing;
        public string TwitterUrl;

    }

}
