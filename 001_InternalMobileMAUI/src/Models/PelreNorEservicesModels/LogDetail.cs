/*
 * Pairs an integer AnswerId with its timestamp, which is kept as text and never parsed here.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class LogDetail
    {
        private int _answerId;
        public int AnswerId { get; set; }

        private string? _answerTimeStamp;
        public string? AnswerTimeStamp { get; set; }
    }
}
