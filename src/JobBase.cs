/// <summary>
/// Generic class that encapsulates task to be finished
/// </summary>
public abstract class JobBase
{
    public enum JobState
    {
        Waiting,
        Running,
        Finished
    }

    public delegate void OnJobFinishedDelegate(JobBase inJob, bool inSuccess);

    private OnJobFinishedDelegate m_OnJobFinished;
    /// <summary>
    /// Starts as Waiting, the enum's default, which is the state JobManagerBase looks for before
    /// running a job at the head of its queue.
    /// </summary>
    private JobState m_JobState;

    public abstract string GetDescription();

    protected abstract void OnJobStarted();
    
    protected abstract void OnJobFinished(bool inSuccess);
    
    public JobBase(OnJobFinishedDelegate inDelegate)
    {
        m_OnJobFinished = inDelegate;
    }
    
    public void RunInternal()
    {
        // Marks the job Running before OnJobStarted, so a job that finishes synchronously inside
        // OnJobStarted ends up Finished.
        m_JobState = JobState.Running;
        
        OnJobStarted();
    }
    
    public JobState GetJobState()
    {
        return m_JobState;
    }

    protected void FinishJob(bool inSuccess)
    {
        m_JobState = JobState.Finished;
        
        // Removing the job first makes the manager start the next waiting job immediately, before
        // this job's OnJobFinished and completion callback run.
        JobManagerBase.RemoveJob(this);
        
        OnJobFinished(inSuccess);

        // Exceptions thrown by the callback are logged by message and do not leave FinishJob.
        try
        {
            if (m_OnJobFinished != null)
            {
                m_OnJobFinished(this, inSuccess);
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(e.Message);
        }
    }
}
