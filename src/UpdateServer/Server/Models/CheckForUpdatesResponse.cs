/*
 * Update-check answer: whether a newer version exists, plus its version, name and download URL.
 */
namespace UpdateServer.Server.Models
{
    public class CheckForUpdatesResponse
    {
        public bool NewVersionAvailable { get; set; }

        public string Version { get; set; }

        public string Name { get; set; }

        public string DownloadUrl { get; set; }
    }
}
