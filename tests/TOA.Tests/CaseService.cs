using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using garrovio.Entities;
using garrovio.Utils;
using WebService;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The web API stand-in on a free port, and in the run's scratch licence folder the
    /// case-service address a successful sign-in would store, pointing at it. Both go when
    /// disposed; a licence file another test left there comes back.
    /// </summary>
    internal sealed class CaseService : IDisposable
    {
        private readonly StandInServer m_Server;
        private readonly string m_LicenceFile = LicenceFile;
        private readonly string m_EarlierLicence;

        /// <summary>
        /// The licence file of the "dev" client, which must be in the run's scratch data folder.
        /// </summary>
        public static string LicenceFile
        {
            get
            {
                string scratch = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Assert.False(string.IsNullOrEmpty(scratch), "Run the tests with tests/run, which points XDG_DATA_HOME at a scratch folder.");
                string licenceFile = new Config("dev").LicenseFilePath;
                Assert.StartsWith(scratch, licenceFile);
                return licenceFile;
            }
        }

        public CaseService()
        {
            m_EarlierLicence = File.Exists(m_LicenceFile) ? File.ReadAllText(m_LicenceFile) : null;

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Server = new StandInServer(port);
            m_Server.Start();

            var webService = new WebServiceUrlInfo.Builder().withUrl($"http://localhost:{port}").withToken("sample-token").build();
            new FileUtils(new Config("dev")).StoreLicenseAndWebInfo(null, webService, null, null);
        }

        public void Dispose()
        {
            if (m_EarlierLicence == null) File.Delete(m_LicenceFile); else File.WriteAllText(m_LicenceFile, m_EarlierLicence);
            m_Server.Dispose();
        }
    }
}
