processInitCommands;
runInitScript;
finishMissionInit;
