/*
 * Runs one job on its own thread: once the fields are set, Start calls Run, which gives the path
 * and item list to the processor, feeds it each item, then reports progress and completion on that
 * thread.
 */
using System;

using System.Threading;

using System.Collections.Generic;

sealed class WorkerThread {
	private static int nextId = 1;

	private Thread thread;
	private int id;

	internal List<BBJOHLMLPLP>	items;
	internal KECPDFHFMKD 		processor;
	internal string 			path;
	internal Action<int, string> 	onComplete;
	internal Action<int, float> 	onProgress;

	internal WorkerThread (ThreadPriority priority) {
		id = nextId++;
		thread = new Thread(Run);
		thread.Priority = priority;
	}

	internal void Start () {
		thread.Start();
	}

	private void Run () {
		processor.AEDCEBBHBKA(path);
		processor.GFFKNHDAFKF(ref items);
		for (int i = 0; i < items.Count; i++) {
			BBJOHLMLPLP item = items[i];
			processor.KHIHHELIEPL(item);
			if (onProgress != null) {
				// Taken before counting the current item, so four items report 0, 0.25, 0.5 and
				// 0.75, never 1.
				float progress = (float)i / (float)items.Count;
				onProgress(id, progress);
			}
		}
		processor.JLODEFGNKLL();
		if (onComplete != null) {
			onComplete(id, path);
		}
	}
}
