/*
 * Holds one qualification entry: paired description and code strings for degree, specialization,
 * evaluation, country and institute, a graduation date kept as text, approval and newness flags,
 * and an optional Attachment. Nothing here parses the date or keeps each description matched to
 * its code.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Qualifications
    {
        private string? _qualificationId;
        public string? QualificationId { get; set; }

        private bool _approvedByHR;
        /// <summary>
        /// ApprovedByHR, isNewQualification and finalApprovedByHr are independent booleans that
        /// start false; no member here derives one from another or enforces an order between them.
        /// </summary>
        public bool ApprovedByHR { get; set; }

        private string? _description;
        public string? Description { get; set; }

        private string? _degreeDescription;
        public string? DegreeDescription { get; set; }

        private string? _degreeCode;
        public string? DegreeCode { get; set; }

        private string? _specializeDescription;
        public string? SpecializeDescription { get; set; }

        private string? _specializeCode;
        public string? SpecializeCode { get; set; }

        private string? _evaluationDescription;
        public string? EvaluationDescription { get; set; }

        private string? _evaluationCode;
        public string? EvaluationCode { get; set; }

        private string? _graduationDate;
        /// <summary>
        /// Plain text; its format is whatever the setter supplies.
        /// </summary>
        public string? GraduationDate { get; set; }

        private string? _graduationCountry;
        public string? GraduationCountry { get; set; }

        private string? _graduationCountryCode;
        public string? GraduationCountryCode { get; set; }

        private string? _graduationInstituteName;
        public string? GraduationInstituteName { get; set; }

        private string? _graduationInstituteCode;
        public string? GraduationInstituteCode { get; set; }

        private string? _graduationInstituteDetailsInfo;
        public string? GraduationInstituteDetailsInfo { get; set; }

        private bool _isNewQualification;
        public bool isNewQualification { get; set; }

        private bool _finalApprovedByHr;
        public bool finalApprovedByHr { get; set; }

        private Attachment? _attachment;
        /// <summary>
        /// May be null when no attachment has been set.
        /// </summary>
        public Attachment? Attachment { get; set; }
    }
}
