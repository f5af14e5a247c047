/*
 * Wraps a list of JobDescription objects that the caller supplies and does not copy, so
 * Jobs_In_Queue shows the caller's later changes. Eligable_Job_Count walks the whole list on each
 * read and counts entries whose status is JOB_READY_TO_RUN.
 */
using System.Collections;

namespace atlas {
    class JobQueue {
        private ArrayList jobs_in_queue;
        private BaseForm baseform;

        public JobQueue (BaseForm baseform, ArrayList jobs_in_queue) {
            this.baseform = baseform;
            this.jobs_in_queue = jobs_in_queue;
        }

        public int Eligable_Job_Count {
            get {
                int count = 0;
                foreach (JobDescription jd in jobs_in_queue)
                    if (jd.Jd_Status == JDAnalysisResult.JOB_READY_TO_RUN)
                        count++;
                return count;
            }
        }

        public ArrayList Jobs_In_Queue {
            get {
                return jobs_in_queue;
            }
        }

    }
}
