// Stand-in for Cobisi.EmailVerify, a commercial e-mail verification engine that is not served
// here: only the syntax level the program asks for, checked locally (dot-atom local part of at
// most 64 characters, host name labels of 1 to 63 letters, digits or inner hyphens, alphabetic
// top-level domain, whole address at most 254 characters).
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Cobisi.EmailVerify
{
    public enum VerificationLevel { Syntax }

    public enum VerificationStatus { Unknown, Success, LocalPartSyntaxError, DomainSyntaxError }

    public class VerificationSettings
    {
        public bool TreatRoleAccountFailuresAsFatal { get; set; }
    }

    public class VerificationResult
    {
        public VerificationStatus LastStatus { get; internal set; }
    }

    public class VerificationStateBag
    {
        public VerificationResult Result { get; } = new VerificationResult();
    }

    public class Verification
    {
        internal readonly string Adresse;

        public Verification(string email, object tag) { Adresse = email; }

        public VerificationStateBag State { get; } = new VerificationStateBag();
    }

    public class VerificationEngine
    {
        private static readonly Regex Local = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*\z");
        private static readonly Regex Domaine = new Regex(@"^([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)+[A-Za-z]{2,63}\z");

        public VerificationSettings DefaultSettings { get; } = new VerificationSettings();

        public VerificationStateBag Run(string email, VerificationLevel level)
        {
            Verification verification = new Verification(email, null);
            Verifier(verification);
            return verification.State;
        }

        // Checks on a worker thread, then calls back with an IAsyncResult carrying state.
        public IAsyncResult BeginRun(Verification verification, VerificationLevel level, AsyncCallback callback, object state)
        {
            Task tache = Task.Factory.StartNew(s => Verifier(verification), state);
            if (callback != null) { tache.ContinueWith(t => callback(t)); }
            return tache;
        }

        private static void Verifier(Verification verification)
        {
            string email = verification.Adresse ?? "";
            int at = email.LastIndexOf('@');
            VerificationStatus statut = VerificationStatus.Success;
            if (at < 1 || at > 64 || email.Length > 254 || !Local.IsMatch(email.Substring(0, at)))
            {
                statut = VerificationStatus.LocalPartSyntaxError;
            }
            else if (!Domaine.IsMatch(email.Substring(at + 1)))
            {
                statut = VerificationStatus.DomainSyntaxError;
            }
            verification.State.Result.LastStatus = statut;
        }
    }
}
