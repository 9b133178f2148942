/*
 * Request-reply contract for moving files between peers: fetch a file by DownloadRequest, send one
 * as RemoteFileInfo, and list pending download requests.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Data.SqlClient;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace ALBELOR.P2P
{
    [ServiceContract()]
    public interface IPeerToPeer
    {
        [OperationContract()]
        RemoteFileInfo GetFile(DownloadRequest file);

        [OperationContract()]
        void PutFile(RemoteFileInfo file);

        [OperationContract()]        
        List<DownloadRequest> RequestFileInfos();
    }
} 
