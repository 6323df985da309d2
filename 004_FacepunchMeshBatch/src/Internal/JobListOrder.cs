/*
 * Packs an advance part (bits 6–7, Mask_Advance 192) and a job part (bits 1–2, Mask_Job 6) into
 * one byte. FailureWait 130 is 128 + 2. NoJobs 68 is Advance_Error 64 + Job_Incomplete 4, and
 * masking it with 7 gives 4, ResultCode.Error_Undefined.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum JobListOrder : byte
  {
    Advance_Continue = 0,
    Advance_Wait = 128,
    Advance_End = 192,
    Advance_Error = 64,
    Mask_Advance = Advance_End,
    Job_Complete = 0,
    Job_Failure = 2,
    Job_Aborted = 6,
    Job_Incomplete = 4,
    Mask_Job = 6,
    CompleteContinue = 0,
    FailureContinue = 2,
    AbortedContinue = 6,
    IncompleteContinue = 4,
    CompleteWait = 128,
    FailureWait = 130,
    AbortedWait = 134,
    IncompleteWait = 132,
    CompleteEnd = 192,
    FailureEnd = 194,
    AbortedEnd = 198,
    IncompleteEnd = 196,
    NoJobs = 68,
    Mask_ConvertToResultCode = 7,
  }
}
