/*
 * Callback contract the service uses to push text, agent-list changes and file-transfer requests
 * to a client; all operations are one-way, so callers get no reply.
 */
using System.ServiceModel;


namespace ALBELOR.Comm
{
    public interface IAgentContractCallBack
    {

        [OperationContract(IsOneWay = true)]
        void CallBackFUnction(string msg);

        [OperationContract(IsOneWay = true)]
        void UpdateAgentListAdd(Agent agent);



        [OperationContract(IsOneWay = true)]
        void UpdateAgentListRemove(Agent agent);

        [OperationContract(IsOneWay = true)]
        void DownloadFile(string FileToDownload, string downloadto, string SaveAs, int Start);

        [OperationContract(IsOneWay = true)]
        void UploadFile(string FileToUpload);
    }
}
