/*
 * Bit 0 is the state (1 pending, 0 processed) and bits 1–2 (Mask_Error 6) hold the error.
 * PendingAbortion 7 is the pending bit plus Error_Aborted 6.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum ResultCode : byte
  {
    State_Pending = 1,
    State_Processed = 0,
    Mask_State = State_Pending,
    Error_NoError = 0,
    Error_Failure = 2,
    Error_Aborted = 6,
    Error_Undefined = 4,
    Mask_Error = Error_Aborted,
    Complete = Error_NoError,
    PendingCompletion = State_Pending,
    PendingAbortion = 7,
    Failure = Error_Failure,
    Aborted = Error_Aborted,
  }
}
