/*
 * Applies incoming tags to the local store by uid: a deleted tag removes the existing copy, an
 * active one overwrites it, and an unknown tag is inserted only if it is not deleted. Each tag is
 * merged inside its own try block, and a failure is reported as a SynchronizationMergeException
 * without stopping the loop. Unlike the other mergers, it never raises the progress callback.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data.Common;
using EvdeRen.Data.Exceptions;
using EvdeRen.Data.Tags;
using EvdeRen.Logic.Tags;

namespace Evderen.Logic.Synchronization.Mergers
{
    public class TagMerger : IMerger<Tag>
    {
        private readonly ITagService tagService;
        private readonly ITagRepository tagRepository;
        private readonly ILogger logger;

        public TagMerger(ITagService tagService, ITagRepository tagRepository, ILogger logger)
        {
            this.logger = logger;
            this.tagRepository = tagRepository;
            this.tagService = tagService;
        }

        public void Merge(IEnumerable<Tag> entities, Action itemProcessedCallback = null)
        {
            foreach (var tag in entities)
            {
                try
                {
                    var existTag = this.tagService.Get(tag.UId);
                    if (existTag != null)
                    {
                        // The stored instance from the service is deleted, not the incoming
                        // object.
                        if (tag.Deleted)
                        {
                            this.tagRepository.Delete(existTag);
                        }
                        else
                        {
                            this.tagRepository.Update(tag);
                        }
                    }
                    else
                    {
                        // A deleted tag that does not exist locally is ignored.
                        if (!tag.Deleted)
                            this.tagRepository.Insert(tag);
                    }
                }
                catch (Exception ex)
                {
                    this.logger.Report(new SynchronizationMergeException(ex.Message), string.Empty);
                }
            }
        }
    }
}
