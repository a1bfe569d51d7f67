/*
 * Carries performance-charter data: goals with target, completion and evaluation results,
 * sub-qualifications with scores and evaluation results, and who created a request and who it is
 * assigned to. Every member is a setter into a private field, so deserialized values land in the
 * fields and none can be read back through the public surface.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class PerformCharterGoalView
    {
        int goalID;
        string goalDesc;
        int compeletionPercentage;
        int taget;
        int requestID;
        string measurementUnit;
        int oid;
        int primary;
        int? evaluationGoalSerial;
        Double actualOutput;
        Double evaluationResult;
        public int GoalID { set => goalID = value; }
        public string GoalDesc { set => goalDesc = value; }
        public int CompeletionPercentage { set => compeletionPercentage = value; }
        /// <summary>
        /// Target writes the field taget; JSON binding follows the property name, so the key stays
        /// Target.
        /// </summary>
        public int Target { set => taget = value; }
        public int RequestID { set => requestID = value; }
        public string MeasurementUnit { set => measurementUnit = value; }
        public int oID { set => oid = value; }
        public int Primary { set => primary = value; }
        /// <summary>
        /// Nullable, so a missing or null evaluation serial stays null rather than becoming 0.
        /// </summary>
        public int? EvaluationGoalSerial { set => evaluationGoalSerial = value; }
        public Double ActualOutput { set => actualOutput = value; }
        public Double EvaluationResult { set => evaluationResult = value; }
    }
    public class PerformCharterSubQualificationView
    {
        int subQID;
        string subQDesc;
        bool isdeleted;
        int qualificationID;
        int score;
        int oid;
        int serialQualification;
        int? evaluationQualSerial;
        Double actualOutput;
        Double evaluationResult;
        public int SubQualificationID { set => subQID = value; }
        /// <summary>
        /// The JSON key is SubQulificationDesc exactly as written; renaming this property changes
        /// which key fills subQDesc.
        /// </summary>
        public string SubQulificationDesc { set => subQDesc = value; }
        public bool isDeleted { set => isdeleted = value; }
        public int QualificationID { set => qualificationID = value; }
        public int Score { set => score = value; }
        public int oID { set => oid = value; }
        public int SerialQualification { set => serialQualification = value; }
        /// <summary>
        /// As with the goal serial, null is kept apart from 0 here.
        /// </summary>
        public int? EvaluationQualificationSerial { set => evaluationQualSerial = value; }
        public Double ActualOutput { set => actualOutput = value; }
        public Double EvaluationResult { set => evaluationResult = value; }
    }
    public class PerformCharterRequestData
    {
        string createdBy;
        string createdByDept;
        /// <summary>
        /// A plain bool, so an absent value leaves it false.
        /// </summary>
        bool createdByIsMangr;
        string assignTo;
        string assignToDept;
        public string CreatedBy { set => createdBy = value; }
        public string CreatedByDept { set => createdByDept = value; }
        public bool CreatedByIsMangr { set => createdByIsMangr = value; }
        public string AssignTo { set => assignTo = value; }
        public string AssignToDept { set => assignToDept = value; }
    }
}
