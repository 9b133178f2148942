using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Agent2.ACLP2PAgent.P2P
{
    [ServiceContract(ConfigurationName = "ACLP2PAgent.P2P.IPeerToPeer")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IPeerToPeer
    {
        [OperationContract(Action = "http://tempuri.org/IPeerToPeer/GetFile", ReplyAction = "http://tempuri.org/IPeerToPeer/GetFileResponse")]
        RemoteFileInfo GetFile(DownloadRequest1 request);

        [OperationContract(Action = "http://tempuri.org/IPeerToPeer/PutFile", ReplyAction = "http://tempuri.org/IPeerToPeer/PutFileResponse")]
        PutFileResponse PutFile(RemoteFileInfo request);

        [OperationContract(Action = "http://tempuri.org/IPeerToPeer/RequestFileInfos", ReplyAction = "http://tempuri.org/IPeerToPeer/RequestFileInfosResponse")]
        DownloadRequest[] RequestFileInfos();
    }
}
