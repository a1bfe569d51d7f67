/*
 * Plain data models for employee performance evaluations and performance charters, holding
 * properties only and no behavior. Evaluation and PerformanceEvaluationRequest carry the same
 * employee, manager, year and score totals. The request also holds per-item scores as
 * EvaluationGoal and EvaluationQualification lists, plus EvaluationData entries and notes.
 * PerformanceEvaluationRequestData pairs the employee, manager and year with the request packed
 * into a single XML string. PerformCharterRequest groups a charter's goals, qualifications,
 * evaluation totals, EvaluationData entries and EvaluationNote history.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Json;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// Unlike PerformanceEvaluationRequest, IsCommittee here is an int, and goals and
    /// qualifications are held as Goals and QualificationsModel objects rather than lists.
    /// </summary>
    public class Evaluation
    {
        /// <summary>
        /// Nullable, so an evaluation can be built without a serial, while EmpPerformanceSerial
        /// falls back to 0 when unset.
        /// </summary>
        public int? EmpEvaluationSerial { get; set; }
        public int EmpPerformanceSerial { get; set; }
        public string RequestId { get; set; }
        public int EmpManagerID { get; set; }
        public string EmpManagerDepts { get; set; }
        public int EmpID { get; set; }
        public int Year { get; set; }
        public double TotalGoals { get; set; }
        public double TotalQualifications { get; set; }
        public double OverallTotal { get; set; }
        public int IsCommittee { get; set; }
        public Goals Goals { get; set; }
        public QualificationsModel Qualifications { get; set; }
    }
    /// <summary>
    /// One scored goal line, giving the achieved output and the resulting score for the goal with
    /// this ID.
    /// </summary>
    public class EvaluationGoal
    {
        public int? GoalSerial { get; set; }
        public int ID { get; set; }
        public double ActualOutput { get; set; }
        public double EvaluationResult { get; set; }
    }
    public class EvaluationQualification
    {

        public int? QualificationSerial { get; set; }
        /// <summary>
        /// A qualification line is keyed by both ID and SubID, whereas a goal line has only an ID.
        /// </summary>
        public int ID { get; set; }
        public int SubID { get; set; }
        public double ActualOutput { get; set; }
        public double EvaluationResult { get; set; }
    }
    /// <summary>
    /// Derives from ServiceBase, so it also carries whatever members that class declares.
    /// </summary>
    public class PerformanceEvaluationRequest : ServiceBase
    {

        public int? EmpEvaluationSerial { get; set; }
        public int EmpPerformanceSerial { get; set; }
        public int EmpManagerID { get; set; }
        public string EmpManagerDepts { get; set; }
        public int EmpID { get; set; }
        public int Year { get; set; }
        public double TotalGoals { get; set; }
        public double TotalQualifications { get; set; }
        public double OverallTotal { get; set; }
        public List<EvaluationGoal> EvaluationGoals { get; set; }
        public List<EvaluationQualification> EvaluationQualifications { get; set; }
        public List<EvaluationData> EvaluationData { get; set; }
        public string Notes { get; set; }
        public bool IsCommittee { get; set; }
    }
    public class PerformanceEvaluationRequestData
    {
        public int EmpManagerID { get; set; }
        public string EmpManagerDepts { get; set; }
        public int EmpID { get; set; }
        public int Year { get; set; }
        /// <summary>
        /// The evaluation content travels as one XML string instead of the typed lists used by
        /// PerformanceEvaluationRequest.
        /// </summary>
        public string RequestXML { get; set; }
    }
    /// <summary>
    /// Also derives from ServiceBase; SerialNo and EvaluationSerial are nullable, so a charter can
    /// be sent without either.
    /// </summary>
    public class PerformCharterRequest : ServiceBase
    {
        public int? SerialNo { get; set; }
        public string AssignedTo { get; set; }
        public string AssignedBy { get; set; }
        public string RequestViewableNumber { get; set; }
        public string RequestData { get; set; }
        public string JobTitle { get; set; }
        public List<PerformCharterGoalView> goals { get; set; }
        public List<PerformCharterQualificationsView> qualifications { get; set; }
        public List<PerformCharterSubQualificationView> subQualaifications { get; set; }
        public int ActiveFlag { get; set; }
        public int Year { get; set; }
        public string PerformanceRemark { get; set; }
        public int? EvaluationSerial { get; set; }
        public double TotalGoals { get; set; }
        public double TotalQualifications { get; set; }
        public double OverallTotal { get; set; }
        public List<EvaluationData> EvaluationData { get; set; }
        public List<EvaluationNote> EvaluationNotes { get; set; }
        public string DirectManagerName { get; set; }
        public string EmpWorkplace { get; set; }
        public string EvaluationRemark { get; set; }



    }
    /// <summary>
    /// Pairs a numeric type id with a string value, letting differently typed items share one list.
    /// </summary>
    public class EvaluationData
    {
        public int DataTypeId { get; set; }
        public string Data { get; set; }
    }
    /// <summary>
    /// One note entry recording who wrote it, by id and name, when, and at which Stage.
    /// </summary>
    public class EvaluationNote
    {
        public int CreatedBy { get; set; }
        public string CreatedName { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Notes { get; set; }
        public string Stage { get; set; }
    }
    public class PerformCharterQualificationsView
    {
        public int QualificationID { get; set; }
        public string QualificationDesc { get; set; }
        public bool isDeleted { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: true, false, or not set.
        /// </summary>
        public bool? forManagers { get; set; }
        public int QualificationWieght { get; set; }
        public int oID { get; set; }
        public int Serial { get; set; }
    }
}
