(Schedulelevel = @schedlevel
--@loc AND DeliveryDestinationCD = @location
--@co AND RegionLayer_1 = @colevel_1
--@prod AND ProcductLayer_1 = @prodlevel_1 AND ProcductLayer_2 = @prodlevel_2
) OR
