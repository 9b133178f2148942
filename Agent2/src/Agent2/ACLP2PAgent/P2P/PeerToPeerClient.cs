namespace Agent2.ACLP2PAgent.P2P {
    using System.ServiceModel;
    using System.IO;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PeerToPeerClient : System.ServiceModel.ClientBase<IPeerToPeer>, IPeerToPeer {
        
        public PeerToPeerClient() {
        }
        
        public PeerToPeerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PeerToPeerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PeerToPeerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PeerToPeerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoteFileInfo Agent2.ACLP2PAgent.P2P.IPeerToPeer.GetFile(DownloadRequest1 request) {
            return base.Channel.GetFile(request);
        }
        
        public long GetFile(ref string FileName, out System.IO.Stream FileByteStream) {
            DownloadRequest1 inValue = new DownloadRequest1();
            inValue.FileName = FileName;
            RemoteFileInfo retVal = ((Agent2.ACLP2PAgent.P2P.IPeerToPeer)(this)).GetFile(inValue);
            FileName = retVal.FileName;
            FileByteStream = retVal.FileByteStream;
            return retVal.Length;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutFileResponse Agent2.ACLP2PAgent.P2P.IPeerToPeer.PutFile(RemoteFileInfo request) {
            return base.Channel.PutFile(request);
        }
        
        public void PutFile(string FileName, long Length, System.IO.Stream FileByteStream) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            PutFileResponse retVal = ((Agent2.ACLP2PAgent.P2P.IPeerToPeer)(this)).PutFile(inValue);
        }
        
        public DownloadRequest[] RequestFileInfos() {
            return base.Channel.RequestFileInfos();
        }
    }
}
