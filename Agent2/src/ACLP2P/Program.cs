/*
 * Entry point that constructs a UI and calls its Init, ignoring command-line arguments.
 */
using Agent2.QUATALIN.FinalProject.ACL.P2P.Interface;

namespace ACLP2P
{
	class Program
	{
		static void Main(string[] args)
		{
			UI ui = new UI();
			ui.Init();
		}
	}
}
