// Stand-in for the CIP, the platform process that controls the OSD: it connects to the OSD at the
// URL in its settings, starts it and then takes power-key commands typed at its console.
using System;
using System.Configuration;
using System.Runtime.Remoting;

using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.CipStandIn
{
    /// <summary>
    /// The console of the CIP stand-in.
    /// </summary>
    static class Program
    {
        private const string Usage = "commands: press <ms until shutdown> <ms held> | release <ms held> | state | stop | start | quit";

        static void Main()
        {
            RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);

            CipController cip = new CipController();
            string osdUrl = ConfigurationManager.AppSettings["OsdUrl"];
            IController osd = (IController)Activator.GetObject(typeof(IController), osdUrl);
            osd.CipController = cip;
            osd.Start();
            Console.WriteLine("CIP: started the OSD at {0}", osdUrl);
            Console.WriteLine(Usage);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;

                try
                {
                    switch (words[0])
                    {
                        case "press":
                            cip.PowerKeyPressed(int.Parse(words[1]), int.Parse(words[2]));
                            break;
                        case "release":
                            cip.PowerKeyReleased(int.Parse(words[1]));
                            break;
                        case "state":
                            Console.WriteLine("CIP: {0}, OSD running {1}", cip, osd.IsRunning);
                            break;
                        case "stop":
                            osd.Stop();
                            break;
                        case "start":
                            osd.Start();
                            break;
                        case "quit":
                            // Stopped first, so that the OSD takes the next CIP that connects.
                            osd.Stop();
                            return;
                        default:
                            Console.WriteLine(Usage);
                            break;
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine("CIP: {0}", exception.Message);
                }
            }
        }
    }
}
