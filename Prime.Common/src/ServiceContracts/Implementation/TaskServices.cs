/*
 * Declares ten empty WCF service contracts for task column templates, the links between tasks,
 * activity types and employees, and task templates with their activity types, employees and tasks.
 * Each takes all its operations from its base contract and adds none. They carry the same
 * attributes as the other contract files: no message protection is demanded, and sessions are
 * allowed but not required. The two column template contracts carry one namespace and the eight
 * others another.
 */
using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of task assignments, task templates and task column templates.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IProjectTaskColumnTemplateService : IProjectTaskColumnTemplateBaseService
    {
    }

    /// <summary>
    /// The column template and its details are separate contracts.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IProjectTaskColumnTemplateDetailsService : IProjectTaskColumnTemplateDetailsBaseService
    {
    }

    /// <summary>
    /// The namespace changes here and stays the same for the remaining eight contracts.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskActivityTypeRefEmployeeService : ITaskActivityTypeRefEmployeeBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskRefActivityTypeService : ITaskRefActivityTypeBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskRefEmployeeService : ITaskRefEmployeeBaseService
    {
    }

    /// <summary>
    /// The task template contracts that follow each cover one part of a template under its own
    /// contract name, so each part can be bound to an endpoint of its own.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskTemplatesService : ITaskTemplatesBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskTemplatesActivityTypeService : ITaskTemplatesActivityTypeBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskTemplatesActivityTypeRefEmployeeService : ITaskTemplatesActivityTypeRefEmployeeBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskTemplatesEmployeesService : ITaskTemplatesEmployeesBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITaskTemplatesTasksService : ITaskTemplatesTasksBaseService
    {
    }
}
