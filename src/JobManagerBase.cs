/*
 * Runs JobBase jobs one at a time from a static first-in-first-out list shared by every subclass.
 * Adding or removing a job re-checks the head, starting it if Waiting or removing it if already
 * Finished; jobs call FinishJob, which removes them and so triggers the next one.
 */
using UnityEngine;
using System.Collections.Generic;

public class JobManagerBase : MonoBehaviour {
	private static List<JobBase> m_JobQueue = new List<JobBase>(10);

    public static void AddJob(JobBase inJob)
    {
        m_JobQueue.Add(inJob);

        CheckJobs();
    }
    
    public static void RemoveJob(JobBase inJob)
    {
        JobBase firstJob = m_JobQueue[0];
        
        m_JobQueue.Remove(inJob);

        // Warns when the job being removed was not at the head, meaning jobs finished out of queue
        // order.
        if (firstJob != inJob)
        {
            Debug.LogWarning("Invalid finished job!");
        }

        CheckJobs();
    }

    private static void CheckJobs()
    {
        if (m_JobQueue.Count == 0)
        {
            return;
        }

        JobBase firstJob = m_JobQueue[0];
        JobBase.JobState state = firstJob.GetJobState();

        if (state == JobBase.JobState.Waiting)
        {
            firstJob.RunInternal();
        }
        else if (state == JobBase.JobState.Finished)
        {
            RemoveJob(firstJob);
        }
    }   
}
