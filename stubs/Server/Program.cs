// Stand-in for the knowledge-base service: answers the library's paths from the data of a JSON file.
StandIn.KnowledgeBase.Create(args).Run();
