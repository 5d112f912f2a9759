/*
 * Wraps an identity together with employee data so that role checks come from the employee's
 * privilege flags. Current reads Thread.CurrentPrincipal and yields null unless a PrimePrincipal
 * was placed there. IsInRole parses the role name as an EmployeePrivilegeFlags value and requires
 * every bit of that flag to be set in the employee's privileges.
 */
using System.Security.Principal;
using System.Threading;
using NLog;

namespace Prime.Security
{
    public class PrimePrincipal : IPrincipal
    {
        #region Vars
        public readonly Prime.DataObjects.EmployeeData UserInfo;
        #endregion

        #region Logging
        readonly static Logger Log = LogManager.GetCurrentClassLogger();
        #endregion

        #region fields
        readonly IIdentity identity;
        #endregion

        #region constructors
        public PrimePrincipal(IIdentity identity, Prime.DataObjects.EmployeeData userInfo)
        {
            if(Log.IsTraceEnabled) Log.Trace("Principal: {0}", identity == null ? "null" : identity.Name);
            this.identity = identity;
            this.UserInfo = userInfo;
        }
        #endregion

        #region properties
        public static PrimePrincipal Current
        {
            get { return Thread.CurrentPrincipal as PrimePrincipal; }
        }

        public IIdentity Identity
        {
            get { return this.identity; }
        }
        #endregion

        #region methods
        public bool IsInRole(string role)
        {
            if(Log.IsTraceEnabled) Log.Trace("{0} - {1}", role, Identity.Name);;

            // Privileges are read through an Employee built from UserInfo. For example, a flag of
            // 0b0110 needs both bits, so privileges of 0b0100 alone fail the check.
            var Employee = new Entities.Employee(UserInfo);
            // Each role is named like its privilege flag; a role without a flag is granted to no one.
            return System.Enum.TryParse(role, out Common.EmployeePrivilegeFlags flag)
                && ((Common.EmployeePrivilegeFlags)Employee.Privileges.Value & flag) == flag;
        }
        #endregion
    }
}
