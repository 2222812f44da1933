/*
 * Adds nothing to JobManagerBase and uses the same static job queue.
 */
using UnityEngine;

public class JobManagerSteam : JobManagerBase
{
}
