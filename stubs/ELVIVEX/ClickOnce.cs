// Stand-in for ClickOnce deployment (System.Deployment.Application), which Mono does not have:
// only the members BazenObjekata.cs uses. The program here is never network deployed, so
// IsNetworkDeployed is false and CurrentDeployment throws, as ClickOnce does for a program
// started outside it.
using System;
using System.ComponentModel;

#pragma warning disable 67 // the events are only subscribed: nothing is ever downloaded here

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }

    public delegate void DeploymentProgressChangedEventHandler(object sender, DeploymentProgressChangedEventArgs e);
    public delegate void DownloadFileGroupCompletedEventHandler(object sender, DownloadFileGroupCompletedEventArgs e);

    public class DeploymentProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DeploymentProgressChangedEventArgs(int progressPercentage) : base(progressPercentage, null) { }
    }

    public class DownloadFileGroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        public DownloadFileGroupCompletedEventArgs(bool cancelled) : base(null, cancelled, null) { }
    }

    /// <summary>
    /// Unlike the .NET class, which reports UpdateAvailable and AvailableVersion, this one has no
    /// members.
    /// </summary>
    public class UpdateCheckInfo
    {
    }

    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application is not network deployed."); }
        }

        public Version CurrentVersion { get { return null; } }

        public event DeploymentProgressChangedEventHandler DownloadFileGroupProgressChanged;
        public event DownloadFileGroupCompletedEventHandler DownloadFileGroupCompleted;

        /// <summary>
        /// These methods return fixed values or do nothing, where .NET checks for or downloads
        /// files from the deployment server.
        /// </summary>
        public bool IsFileGroupDownloaded(string groupName) { return false; }
        public void DownloadFileGroupAsync(string groupName) { }
        public bool CheckForUpdate() { return false; }
        public bool Update() { return false; }
        public UpdateCheckInfo CheckForDetailedUpdate() { throw new InvalidDeploymentException("Application is not network deployed."); }
    }
}
